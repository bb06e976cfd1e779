/*
 * Holds one parsed login reward row: a day number, six reward slots of type, id and count, and a
 * display name. Integer cells are stored as ObscuredInt. The name comes from
 * GameTools.GetErrCodeText applied to the integer in arr[20].
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class Cfg_Login_Reward
{
	public ObscuredInt id;
	public ObscuredInt day;
	public ObscuredInt item1_type;
	public ObscuredInt item1_id;
	public ObscuredInt item1_num;
	public ObscuredInt item2_type;
	public ObscuredInt item2_id;
	public ObscuredInt item2_num;
	public ObscuredInt item3_type;
	public ObscuredInt item3_id;
	public ObscuredInt item3_num;
	public ObscuredInt item4_type;
	public ObscuredInt item4_id;
	public ObscuredInt item4_num;
	public ObscuredInt item5_type;
	public ObscuredInt item5_id;
	public ObscuredInt item5_num;
	public ObscuredInt item6_type;
	public ObscuredInt item6_id;
	public ObscuredInt item6_num;
	public string reward_name;

	/// <summary>
	/// Needs at least 21 cells. A short array or a non-integer cell throws before the object is
	/// returned.
	/// </summary>
	public Cfg_Login_Reward(string[] arr)
	{
		this.id = int.Parse(arr[0]);
		this.day = int.Parse(arr[1]);
		// Slot n reads type, id and count from arr[3n-1], arr[3n] and arr[3n+1]. Slot 1 starts at
		// arr[2], and slot 6 ends at arr[19].
		this.item1_type = int.Parse(arr[2]);
		this.item1_id = int.Parse(arr[3]);
		this.item1_num = int.Parse(arr[4]);
		this.item2_type = int.Parse(arr[5]);
		this.item2_id = int.Parse(arr[6]);
		this.item2_num = int.Parse(arr[7]);
		this.item3_type = int.Parse(arr[8]);
		this.item3_id = int.Parse(arr[9]);
		this.item3_num = int.Parse(arr[10]);
		this.item4_type = int.Parse(arr[11]);
		this.item4_id = int.Parse(arr[12]);
		this.item4_num = int.Parse(arr[13]);
		this.item5_type = int.Parse(arr[14]);
		this.item5_id = int.Parse(arr[15]);
		this.item5_num = int.Parse(arr[16]);
		this.item6_type = int.Parse(arr[17]);
		this.item6_id = int.Parse(arr[18]);
		this.item6_num = int.Parse(arr[19]);
		this.reward_name = GameTools.GetErrCodeText(int.Parse(arr[20]), new string[0]);
	}
}
