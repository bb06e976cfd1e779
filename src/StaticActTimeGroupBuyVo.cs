/*
 * Holds one group-buy row. Here outcome is read from cell 1 and cost from cell 2, the reverse of
 * the other activity rows, and num comes from cell 3.
 */
using UnityEngine;

//static_dat/static_act_time_groupbuy.static_act_time_groupbuy
public class StaticActTimeGroupBuyVo
{
	public int id;

	public string outcome;

	public string cost;

	public int num;

	public StaticActTimeGroupBuyVo(string[] arr)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.outcome = arr[1];
			this.cost = arr[2];
			this.num = int.Parse(arr[3]);
		}
	}
}
