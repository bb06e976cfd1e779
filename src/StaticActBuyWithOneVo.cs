/*
 * Holds one offer row. The old_cost, cost and outcome stay raw strings, and multi_num and
 * single_num are parsed from cells 4 and 5.
 */
using UnityEngine;


public class StaticActBuyWithOneVo
{
	public int id;

	public string old_cost;

	public string cost;

	public string outcome;

	public int multi_num;

	public int single_num;

	public StaticActBuyWithOneVo(string[] arr)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.old_cost = arr[1];
			this.cost = arr[2];
			this.outcome = arr[3];
			this.multi_num = int.Parse(arr[4]);
			this.single_num = int.Parse(arr[5]);
		}
	}
}
