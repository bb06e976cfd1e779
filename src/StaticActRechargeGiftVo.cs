/*
 * Holds an id with cost and outcome strings copied from cells 1 and 2. The array argument is
 * required but may be null.
 */
using UnityEngine;

//static_dat/static_act_recharge_gift.static_act_recharge_gift
public class StaticActRechargeGiftVo
{
	public int id;

	public string cost;

	public string outcome;

	public StaticActRechargeGiftVo(string[] arr)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.cost = arr[1];
			this.outcome = arr[2];
		}
	}
}
