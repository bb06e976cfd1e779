//Data/cfg_headframe
/// <summary>
/// Head frame: name and how it is got.
/// </summary>
public class StaticHeadFrameVo
{
	public int id;
	public string name;
	public string desc;

	public StaticHeadFrameVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			// Text cells hold a text id of cfg_errcode.
			this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
			this.desc = GameTools.GetErrCodeText(int.Parse(arr[2]));
		}
	}
}
