/*
 * Holds one parsed suit row: a suit id and six part ids, stored as ObscuredInt.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class Cfg_Suit_Equip
{
	public ObscuredInt id;
	public ObscuredInt part1Id;
	public ObscuredInt part2Id;
	public ObscuredInt part3Id;
	public ObscuredInt part4Id;
	public ObscuredInt part5Id;
	public ObscuredInt part6Id;

	public Cfg_Suit_Equip(string[] arr)
	{
		this.id = int.Parse(arr[0]);
		// Each partNId reads arr[N], so the array needs at least seven cells.
		this.part1Id = int.Parse(arr[1]);
		this.part2Id = int.Parse(arr[2]);
		this.part3Id = int.Parse(arr[3]);
		this.part4Id = int.Parse(arr[4]);
		this.part5Id = int.Parse(arr[5]);
		this.part6Id = int.Parse(arr[6]);
	}
}
