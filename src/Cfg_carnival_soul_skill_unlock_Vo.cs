/*
 * Holds one parsed soul skill unlock row: a soul count, a skill count, gold, diamond and five item
 * id and count pairs, all stored as ObscuredInt.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class Cfg_carnival_soul_skill_unlock_Vo
{
	public ObscuredInt id;
	public ObscuredInt soul_num;
	public ObscuredInt soul_skill_num;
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
	/// Needs at least 15 cells. Because soul_num and soul_skill_num take arr[1] and arr[2], gold
	/// starts at arr[3].
	/// </summary>
	public Cfg_carnival_soul_skill_unlock_Vo(string[] arr)
	{
		this.id = int.Parse(arr[0]);
		this.soul_num = int.Parse(arr[1]);
		this.soul_skill_num = int.Parse(arr[2]);
		this.gold = int.Parse(arr[3]);
		this.diamond = int.Parse(arr[4]);
		// Item pair n reads arr[2n+3] and arr[2n+4]. Example: item_5 reads arr[13] and arr[14].
		this.item_1 = int.Parse(arr[5]);
		this.item_1_num = int.Parse(arr[6]);
		this.item_2 = int.Parse(arr[7]);
		this.item_2_num = int.Parse(arr[8]);
		this.item_3 = int.Parse(arr[9]);
		this.item_3_num = int.Parse(arr[10]);
		this.item_4 = int.Parse(arr[11]);
		this.item_4_num = int.Parse(arr[12]);
		this.item_5 = int.Parse(arr[13]);
		this.item_5_num = int.Parse(arr[14]);
	}
}
