/*
 * Holds one parsed guild store row of seven integer cells, each kept as an ObscuredInt.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class Cfg_Guild_Store
{
	public ObscuredInt id;
	public ObscuredInt item_id;
	public ObscuredInt soul_id;
	public ObscuredInt per_num;
	public ObscuredInt cost;
	public ObscuredInt num;
	public ObscuredInt unLockLevel;

	/// <summary>
	/// Cells 0 to 6 map to the fields in declaration order. Fewer than seven cells throws
	/// IndexOutOfRangeException.
	/// </summary>
	public Cfg_Guild_Store(string[] arr)
	{
		this.id = int.Parse(arr[0]);
		this.item_id = int.Parse(arr[1]);
		this.soul_id = int.Parse(arr[2]);
		this.per_num = int.Parse(arr[3]);
		this.cost = int.Parse(arr[4]);
		this.num = int.Parse(arr[5]);
		this.unLockLevel = int.Parse(arr[6]);
	}
}
