//Data/cfg_act_carnival_2
/// <summary>
/// Second-tier carnival tab, linked to its first-tier tab.
/// </summary>
public class CfgActCarnivalVo_2
{
	public int id;
	public int carnival_1_id;
	public string name;

	public CfgActCarnivalVo_2(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.carnival_1_id = int.Parse(arr[1]);
			// Text cells hold a text id of cfg_errcode.
			this.name = GameTools.GetErrCodeText(int.Parse(arr[2]));
		}
	}
}
