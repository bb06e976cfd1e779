//Data/cfg_act_recharge_fund
/// <summary>
/// Growth fund row: the price, and the diamonds paid back at a role level.
/// </summary>
public class CfgActGrowUpFundVo
{
	public int id;
	public string name;
	public int level;
	public int diamond;
	public float rmb;

	public CfgActGrowUpFundVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			// Text cells hold a text id of cfg_errcode.
			this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
			this.level = int.Parse(arr[2]);
			this.diamond = int.Parse(arr[3]);
			this.rmb = float.Parse(arr[4]);
		}
	}
}
