/*
 * Parses a fifteen-column row into ObscuredInt fields: id, num and quality first, then gold,
 * diamond and five item/count pairs. Every later column therefore sits one place further along
 * than in the fourteen-column tables.
 */
using LitJson;
using CombatSystem;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


public class Cfg_carnival_equip_quality_num_Vo
{
	public ObscuredInt id;
	public ObscuredInt num;
	public ObscuredInt quality;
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
    /// Needs at least 15 entries, indices 0 to 14. item_5_num reads arr[14], so a row of only 14
    /// entries throws IndexOutOfRangeException on that last step.
    /// </summary>
    public Cfg_carnival_equip_quality_num_Vo(string[] arr)
    {
    
		id = int.Parse(arr[0]);
		num = int.Parse(arr[1]);
		quality = int.Parse(arr[2]);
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
