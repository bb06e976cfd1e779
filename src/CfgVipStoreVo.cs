/*
 * Holds one VIP-store row of six integers from cells 0 to 5 in field order, ending with vip_lv. A
 * null array leaves all six at zero.
 */
using UnityEngine;

//Data/cfg_vip_store.cfg_vip_store
public class CfgVipStoreVo
{
	public int id;

	public int item_id;

	public int per_num;

	public int cost;

	public int num;

	public int vip_lv;

	public CfgVipStoreVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.item_id = int.Parse(arr[1]);
			this.per_num = int.Parse(arr[2]);
			this.cost = int.Parse(arr[3]);
			this.num = int.Parse(arr[4]);
			this.vip_lv = int.Parse(arr[5]);
		}
	}
}
