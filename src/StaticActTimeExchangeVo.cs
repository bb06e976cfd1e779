/*
 * Holds one exchange row: the id, raw cost and outcome strings from cells 1 and 2, then multi_num
 * and single_num parsed from cells 3 and 4.
 */
using UnityEngine;

//static_dat/static_act_time_exchange.static_act_time_exchange
public class StaticActTimeExchangeVo
{
	public int id;

	public string cost;

	public string outcome;

	public int multi_num;

	public int single_num;

	public StaticActTimeExchangeVo(string[] arr)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.cost = arr[1];
			this.outcome = arr[2];
			this.multi_num = int.Parse(arr[3]);
			this.single_num = int.Parse(arr[4]);
		}
	}
}
