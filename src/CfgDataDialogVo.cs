//Data/cfg_date_dialogue
/// <summary>
/// Dating lines of a soul for each dating level; a cell holds lines separated by "|".
/// </summary>
public class CfgDataDialogVo
{
	public int id;
	public int soul_id;
	public string dialog_video_1;
	public string dialog_video_2;
	public string dialog_video_3;
	public string dialog_video_4;
	public string dialog_video_5;
	public string dialog_video_6;

	public CfgDataDialogVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.soul_id = int.Parse(arr[1]);
			this.dialog_video_1 = arr[2];
			this.dialog_video_2 = arr[3];
			this.dialog_video_3 = arr[4];
			this.dialog_video_4 = arr[5];
			this.dialog_video_5 = arr[6];
			this.dialog_video_6 = arr[7];
		}
	}
}
