/*
 * Holds one sign-in row: id, month, day and vip_lv as ints, with the reward from cell 3 kept as a
 * raw string.
 */
using UnityEngine;

public class CfgSignInVo
{
	public int id;

	public int month;

	public int day;

	public string reward;

	public int vip_lv;

	public CfgSignInVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.month = int.Parse(arr[1]);
			this.day = int.Parse(arr[2]);
			this.reward = arr[3];
			this.vip_lv = int.Parse(arr[4]);
		}
	}
}
