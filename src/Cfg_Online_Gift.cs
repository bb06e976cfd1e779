/// <summary>
/// Holds one parsed online gift row: id, num, gold, diamond and four item id and count pairs, read
/// from twelve integer cells in field order.
/// </summary>
public class Cfg_Online_Gift
{
	public int id;
	public int num;
	public int gold;
	public int diamond;
	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;
	public int item_3;
	public int item_3_num;
	public int item_4;
	public int item_4_num;

	public Cfg_Online_Gift(string[] arr)
	{
		this.id = int.Parse(arr[0]);
		this.num = int.Parse(arr[1]);
		this.gold = int.Parse(arr[2]);
		this.diamond = int.Parse(arr[3]);
		// Item pair n uses arr[2n+2] and arr[2n+3]. Example: item_3 reads arr[8] and arr[9].
		this.item_1 = int.Parse(arr[4]);
		this.item_1_num = int.Parse(arr[5]);
		this.item_2 = int.Parse(arr[6]);
		this.item_2_num = int.Parse(arr[7]);
		this.item_3 = int.Parse(arr[8]);
		this.item_3_num = int.Parse(arr[9]);
		this.item_4 = int.Parse(arr[10]);
		this.item_4_num = int.Parse(arr[11]);
	}
}
