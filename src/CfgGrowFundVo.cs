//static_dat/cfg_grow_fund.cfg_grow_fund
public class CfgGrowFundVo
{
	/// <summary>
	/// Holds one grow-fund row of three integers, id, diamond and vip_lv, read from cells 0 to 2.
	/// Without cells they stay zero.
	/// </summary>
	public int id;

	public int diamond;

	public int vip_lv;

	public CfgGrowFundVo()
	{
	}

	public CfgGrowFundVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.diamond = int.Parse(arr[1]);
			this.vip_lv = int.Parse(arr[2]);
		}
	}
}
