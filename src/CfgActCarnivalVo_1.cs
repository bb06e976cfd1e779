//Data/cfg_act_carnival_1
/// <summary>
/// First-tier carnival tab: its name and the day it opens.
/// </summary>
public class CfgActCarnivalVo_1
{
	public int id;
	public string name;
	public int time;

	public CfgActCarnivalVo_1(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			// Text cells hold a text id of cfg_errcode.
			this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
			this.time = int.Parse(arr[2]);
		}
	}
}
