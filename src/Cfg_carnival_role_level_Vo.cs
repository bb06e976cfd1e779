/*
 * Turns one fourteen-column row into ObscuredInt fields: id and level at indices 0 and 1, gold and
 * diamond at 2 and 3, then item ids and counts alternating up to index 13.
 */
using LitJson;
using CombatSystem;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


public class Cfg_carnival_role_level_Vo
{
	public ObscuredInt id;
	public ObscuredInt level;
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
    /// For example, arr[1] = "30" stores level 30, and "0" at arr[12] stores item_5 as 0, which the
    /// constructor accepts with no special case.
    /// </summary>
    public Cfg_carnival_role_level_Vo(string[] arr)
    {
    
		id = int.Parse(arr[0]);
		level = int.Parse(arr[1]);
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
