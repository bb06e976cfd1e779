//Data/cfg_story_dialog
/// <summary>
/// One line of a battle dialogue, shown for a scene at a response point.
/// </summary>
public class CfgStoryDialogVo
{
	public int id;
	public int scence_id;
	public int response_type;
	public int dialog_type;
	public string girl_id;
	public string name;
	public string bg;
	public string dialog_desc;

	public CfgStoryDialogVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.scence_id = int.Parse(arr[1]);
			this.response_type = int.Parse(arr[2]);
			this.dialog_type = int.Parse(arr[3]);
			this.girl_id = arr[4];
			// Text cells hold a text id of cfg_errcode.
			this.name = GameTools.GetErrCodeText(int.Parse(arr[5]));
			this.bg = arr[6];
			this.dialog_desc = GameTools.GetErrCodeText(int.Parse(arr[7]));
		}
	}
}
