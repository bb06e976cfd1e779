using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


/// <summary>
/// One row of the arena top rank reward table. Every field is an ObscuredInt, so each value is held in
/// encrypted form in memory and assigned through its implicit conversion from int.
/// </summary>
public class Cfg_carnival_arena_top_rank_Vo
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
    /// Columns are read by fixed position, so the array must hold at least 14 entries in this
    /// order. int.Parse throws on a missing column, an empty or non-numeric text, or a value
    /// outside the Int32 range.
    /// </summary>
    public Cfg_carnival_arena_top_rank_Vo(string[] arr)
    {
    
		id = int.Parse(arr[0]);
		num = int.Parse(arr[1]);
		gold = int.Parse(arr[2]);
		diamond = int.Parse(arr[3]);
		item_1 = int.Parse(arr[4]);
		item_1_num = int.Parse(arr[5]);
		item_2 = int.Parse(arr[6]);
		item_2_num = int.Parse(arr[7]);
		item_3 = int.Parse(arr[8]);
		item_3_num = int.Parse(arr[9]);
		item_4 = int.Parse(arr[10]);
		item_4_num = int.Parse(arr[11]);
		item_5 = int.Parse(arr[12]);
		item_5_num = int.Parse(arr[13]);
    }
}
