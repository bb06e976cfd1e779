/*
 * Holds one tower-store row of six integers from cells 0 to 5 in field order. A null array leaves
 * every field at zero.
 */
using UnityEngine;

//static_dat/static_tower_store.static_tower_store
public class CfgTowerStoreVo
{
	public int id;

	public int item_id;

	public int soul_id;

	public int per_num;

	public int cost;

	public int num;

	public CfgTowerStoreVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.item_id = int.Parse(arr[1]);
			this.soul_id = int.Parse(arr[2]);
			this.per_num = int.Parse(arr[3]);
			this.cost = int.Parse(arr[4]);
			this.num = int.Parse(arr[5]);
		}
	}
}
