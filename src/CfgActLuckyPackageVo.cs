//Data/cfg_act_lucky_package
/// <summary>
/// Lucky gift package: what it gives on the given day of the activity.
/// </summary>
public class CfgActLuckyPackageVo
{
	public int id;
	public int time;
	public int gold;
	public int diamond;
	public int item_id_1;
	public int item_num_1;
	public int item_id_2;
	public int item_num_2;
	public int item_id_3;
	public int item_num_3;
	public int item_id_4;
	public int item_num_4;

	/// <summary>
	/// Reads the id, day, gold and diamond from cells 0 to 3, then the item pairs. A short row or a
	/// non-integer cell throws. A null array leaves every field zero.
	/// </summary>
	public CfgActLuckyPackageVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.time = int.Parse(arr[1]);
			this.gold = int.Parse(arr[2]);
			this.diamond = int.Parse(arr[3]);
			// Item pair n sits at cells 2n+2 and 2n+3; for example, item 3 is at cells 8 and 9.
			this.item_id_1 = int.Parse(arr[4]);
			this.item_num_1 = int.Parse(arr[5]);
			this.item_id_2 = int.Parse(arr[6]);
			this.item_num_2 = int.Parse(arr[7]);
			this.item_id_3 = int.Parse(arr[8]);
			this.item_num_3 = int.Parse(arr[9]);
			this.item_id_4 = int.Parse(arr[10]);
			this.item_num_4 = int.Parse(arr[11]);
		}
	}
}
