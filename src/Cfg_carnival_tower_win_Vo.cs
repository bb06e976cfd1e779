/*
 * Holds one parsed carnival tower reward row: num, gold, diamond and five item id and count pairs,
 * all stored as ObscuredInt.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class Cfg_carnival_tower_win_Vo
{
	public ObscuredInt id;
	public ObscuredInt num;
	public ObscuredInt gold;
	public ObscuredInt diamond;
	public ObscuredInt item_1;
	public ObscuredInt item_1_num;
	public ObscuredInt item_2;
	public ObscuredInt item_2_num;
	public ObscuredInt item_3;
	public ObscuredInt item_3_num;
	public ObscuredInt item_4;
	public ObscuredInt item_4_num;
	public ObscuredInt item_5;
	public ObscuredInt item_5_num;

	/// <summary>
	/// Reads 14 cells in field order. Any missing or non-integer cell throws before the object is
	/// returned.
	/// </summary>
	public Cfg_carnival_tower_win_Vo(string[] arr)
	{
		this.id = int.Parse(arr[0]);
		this.num = int.Parse(arr[1]);
		this.gold = int.Parse(arr[2]);
		this.diamond = int.Parse(arr[3]);
		// Item pair n uses arr[2n+2] and arr[2n+3]. Example: item_2 reads arr[6] and arr[7].
		this.item_1 = int.Parse(arr[4]);
		this.item_1_num = int.Parse(arr[5]);
		this.item_2 = int.Parse(arr[6]);
		this.item_2_num = int.Parse(arr[7]);
		this.item_3 = int.Parse(arr[8]);
		this.item_3_num = int.Parse(arr[9]);
		this.item_4 = int.Parse(arr[10]);
		this.item_4_num = int.Parse(arr[11]);
		this.item_5 = int.Parse(arr[12]);
		this.item_5_num = int.Parse(arr[13]);
	}
}
