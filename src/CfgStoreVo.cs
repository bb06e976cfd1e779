/*
 * Holds one store row: five ints from cells 0 to 4, plus num_up, which is parsed from cell 5 as a
 * double using the current culture.
 */
using UnityEngine;

public class CfgStoreVo
{
	public int id;

	public int item_id;

	public int per_num;

	public int cost;

	public int num;

	public double num_up;

	public CfgStoreVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.item_id = int.Parse(arr[1]);
			this.per_num = int.Parse(arr[2]);
			this.cost = int.Parse(arr[3]);
			this.num = int.Parse(arr[4]);
			this.num_up = double.Parse(arr[5]);
		}
	}
}
