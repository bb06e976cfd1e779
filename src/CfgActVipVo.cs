//Data/cfg_act_vip
/// <summary>
/// VIP level reward row: up to four items and their counts.
/// </summary>
public class CfgActVipVo
{
	public int id;
	public int vip;
	public int item_1;
	public int num_1;
	public int item_2;
	public int num_2;
	public int item_3;
	public int num_3;
	public int item_4;
	public int num_4;

	public CfgActVipVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.vip = int.Parse(arr[1]);
			this.item_1 = int.Parse(arr[2]);
			this.num_1 = int.Parse(arr[3]);
			this.item_2 = int.Parse(arr[4]);
			this.num_2 = int.Parse(arr[5]);
			this.item_3 = int.Parse(arr[6]);
			this.num_3 = int.Parse(arr[7]);
			this.item_4 = int.Parse(arr[8]);
			this.num_4 = int.Parse(arr[9]);
		}
	}
}
