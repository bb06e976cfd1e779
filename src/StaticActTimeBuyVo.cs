/*
 * Holds one timed-buy row: cost and outcome as raw strings, two counts from cells 3 and 4, and
 * open_time_zone copied unparsed from cell 5.
 */
using UnityEngine;

public class StaticActTimeBuyVo
{
	public int id;

	public string cost;

	public string outcome;

	public int multi_num;

	public int single_num;

	public string open_time_zone;

	public StaticActTimeBuyVo(string[] arr)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.cost = arr[1];
			this.outcome = arr[2];
			this.multi_num = int.Parse(arr[3]);
			this.single_num = int.Parse(arr[4]);
			this.open_time_zone = arr[5];
		}
	}
}
