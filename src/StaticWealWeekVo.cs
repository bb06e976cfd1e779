//Data/cfg_weal_week
/// <summary>
/// Weekly welfare day: its description.
/// </summary>
public class StaticWealWeekVo
{
	public int id;
	public string desc;

	public StaticWealWeekVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			// Text cells hold a text id of cfg_errcode.
			this.desc = GameTools.GetErrCodeText(int.Parse(arr[1]));
		}
	}
}
