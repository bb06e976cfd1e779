//Data/cfg_activity
/// <summary>
/// Operational activity: its rule text.
/// </summary>
public class StaticActivityVo
{
	public int id;
	public string desc;

	public StaticActivityVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			// Text cells hold a text id of cfg_errcode.
			this.desc = GameTools.GetErrCodeText(int.Parse(arr[1]));
		}
	}
}
