/*
 * Holds one jade-store row of nine integers, read from cells 0 to 8 in field order.
 */
using CodeStage.AntiCheat.ObscuredTypes;


public class CfgJadeStoreVo
{
	public int id;

	public int item_id;

	public int soul_id;

	public int money_type;

	public int per_num;

	public int cost;

	public int num;

	public int weight;

	public int pos;

	/// <summary>
	/// If any cell is not a valid int, int.Parse throws a FormatException and the fields after it
	/// are never set.
	/// </summary>
	public CfgJadeStoreVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.item_id = int.Parse(arr[1]);
			this.soul_id = int.Parse(arr[2]);
			this.money_type = int.Parse(arr[3]);
			this.per_num = int.Parse(arr[4]);
			this.cost = int.Parse(arr[5]);
			this.num = int.Parse(arr[6]);
			this.weight = int.Parse(arr[7]);
			this.pos = int.Parse(arr[8]);
		}
	}
}
