//Data/cfg_act_package
/// <summary>
/// First-purchase / top-up gift: the amount to pay and up to five rewards.
/// </summary>
public class CfgActpaymentFirstAndOverRechargeGiftVo
{
	public int id;
	public string name;
	public string des;
	public int cost;
	public int gold;
	public int diamond;
	public int reward_1;
	public int num_1;
	public int reward_2;
	public int num_2;
	public int reward_3;
	public int num_3;
	public int reward_4;
	public int num_4;
	public int reward_5;
	public int num_5;

	/// <summary>
	/// A null arr leaves every field at its default; otherwise arr needs at least 16 cells, each
	/// parsed by position, and a missing or non-numeric cell throws.
	/// </summary>
	public CfgActpaymentFirstAndOverRechargeGiftVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			// Text cells hold a text id of cfg_errcode.
			this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
			this.des = GameTools.GetErrCodeText(int.Parse(arr[2]));
			this.cost = int.Parse(arr[3]);
			this.gold = int.Parse(arr[4]);
			this.diamond = int.Parse(arr[5]);
			// Cells 6 to 15 hold five reward pairs, item then count: reward_k comes from cell 4 +
			// 2k and num_k from cell 5 + 2k, so reward_1 is cell 6 and num_5 is cell 15.
			this.reward_1 = int.Parse(arr[6]);
			this.num_1 = int.Parse(arr[7]);
			this.reward_2 = int.Parse(arr[8]);
			this.num_2 = int.Parse(arr[9]);
			this.reward_3 = int.Parse(arr[10]);
			this.num_3 = int.Parse(arr[11]);
			this.reward_4 = int.Parse(arr[12]);
			this.num_4 = int.Parse(arr[13]);
			this.reward_5 = int.Parse(arr[14]);
			this.num_5 = int.Parse(arr[15]);
		}
	}
}
