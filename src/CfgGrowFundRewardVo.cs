/*
 * Holds one grow-fund reward row: an id, two looked-up texts, a level, and a rebate parsed as a
 * double.
 */
using CodeStage.AntiCheat.ObscuredTypes;


public class CfgGrowFundRewardVo
{
	public int id;

	public string name;

	public string desc;

	public int level;

	public double rebate;

	/// <summary>
	/// A call to new CfgGrowFundRewardVo() binds to this constructor rather than the
	/// optional-argument one, so every field keeps its default.
	/// </summary>
	public CfgGrowFundRewardVo()
	{
	}

	public CfgGrowFundRewardVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.name = GameTools.GetErrCodeText(int.Parse(arr[1]), new string[0]);
			this.desc = GameTools.GetErrCodeText(int.Parse(arr[2]), new string[0]);
			this.level = int.Parse(arr[3]);
			this.rebate = double.Parse(arr[4]);
		}
	}
}
