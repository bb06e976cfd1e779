/// <summary>
/// Holds one parsed event box row: ids, an open condition and four reward slots, each stored as a
/// type, an id and a count. Every field is an ObscuredInt, assigned from int.Parse through its
/// implicit conversion from int.
/// </summary>
public class Cfg_Event_Box
{
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt id;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt event_id;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt box_id;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt open_condition;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt item_type_1;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt item_id_1;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt item_num_1;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt item_type_2;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt item_id_2;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt item_num_2;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt item_type_3;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt item_id_3;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt item_num_3;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt item_type_4;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt item_id_4;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt item_num_4;

	/// <summary>
	/// Expects at least 16 cells in a fixed order. A short array throws IndexOutOfRangeException,
	/// and a non-integer or out-of-range cell throws from int.Parse, so no object reaches the
	/// caller.
	/// </summary>
	public Cfg_Event_Box(string[] arr)
	{
		this.id = int.Parse(arr[0]);
		this.event_id = int.Parse(arr[1]);
		this.box_id = int.Parse(arr[2]);
		this.open_condition = int.Parse(arr[3]);
		// Reward slot n reads its type, id and count from arr[3n+1], arr[3n+2] and arr[3n+3]. For
		// slot 2 that is arr[7], arr[8] and arr[9], and slot 4 ends at arr[15].
		this.item_type_1 = int.Parse(arr[4]);
		this.item_id_1 = int.Parse(arr[5]);
		this.item_num_1 = int.Parse(arr[6]);
		this.item_type_2 = int.Parse(arr[7]);
		this.item_id_2 = int.Parse(arr[8]);
		this.item_num_2 = int.Parse(arr[9]);
		this.item_type_3 = int.Parse(arr[10]);
		this.item_id_3 = int.Parse(arr[11]);
		this.item_num_3 = int.Parse(arr[12]);
		this.item_type_4 = int.Parse(arr[13]);
		this.item_id_4 = int.Parse(arr[14]);
		this.item_num_4 = int.Parse(arr[15]);
	}
}
