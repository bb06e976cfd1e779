//Data/cfg_union_donate
/// <summary>
/// Guild donation kind: its cost, the guild money and donation it brings, and up to three rewards.
/// </summary>
public class CfgUnionDonateVo
{
	public int id;
	public int donate_gold;
	public int donate_diamond;
	public int union_money;
	public int donate;
	public int reward_1;
	public int num_1;
	public int reward_2;
	public int num_2;
	public int reward_3;
	public int num_3;

	public CfgUnionDonateVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.donate_gold = int.Parse(arr[1]);
			this.donate_diamond = int.Parse(arr[2]);
			this.union_money = int.Parse(arr[3]);
			this.donate = int.Parse(arr[4]);
			this.reward_1 = int.Parse(arr[5]);
			this.num_1 = int.Parse(arr[6]);
			this.reward_2 = int.Parse(arr[7]);
			this.num_2 = int.Parse(arr[8]);
			this.reward_3 = int.Parse(arr[9]);
			this.num_3 = int.Parse(arr[10]);
		}
	}
}
