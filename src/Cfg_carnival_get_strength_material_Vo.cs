/*
 * Parses a fifteen-column row into ObscuredInt fields. item_id is at index 1 and num at index 2,
 * ahead of gold, diamond and the five item/count pairs at indices 3 through 14.
 */
using LitJson;
using CombatSystem;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


public class Cfg_carnival_get_strength_material_Vo
{
	public ObscuredInt id;
	public ObscuredInt item_id;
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
    /// Assignments run in index order, so a bad value at arr[7] throws after id through item_1_num
    /// are already set, and the unfinished object is lost with the exception.
    /// </summary>
    public Cfg_carnival_get_strength_material_Vo(string[] arr)
    {
    
		id = int.Parse(arr[0]);
		item_id = int.Parse(arr[1]);
		num = int.Parse(arr[2]);
		gold = int.Parse(arr[3]);
		diamond = int.Parse(arr[4]);
		item_1 = int.Parse(arr[5]);
		item_1_num = int.Parse(arr[6]);
		item_2 = int.Parse(arr[7]);
		item_2_num = int.Parse(arr[8]);
		item_3 = int.Parse(arr[9]);
		item_3_num = int.Parse(arr[10]);
		item_4 = int.Parse(arr[11]);
		item_4_num = int.Parse(arr[12]);
		item_5 = int.Parse(arr[13]);
		item_5_num = int.Parse(arr[14]);
    }
}
