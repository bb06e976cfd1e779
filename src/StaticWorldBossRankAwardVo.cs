/*
 * Turns one rank-award row into a list of reward entries. Zero amounts are skipped, and entries
 * are added in the order item, item, diamond, gold.
 */
using System.Collections.Generic;
using UnityEngine;

//static_dat/static_world_boss_reward.static_world_boss_reward
public class StaticWorldBossRankAwardVo
{
	public int id;

	public List<GameTools.itemDate> listDate = new List<GameTools.itemDate>();

	public StaticWorldBossRankAwardVo(string[] arr)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			// Cells 2 and 4 are checked before their ids in cells 1 and 3 are parsed, then cell 5
			// for diamond and cell 6 for gold. For example, the row 7,1001,2,0,0,50,0 yields item
			// 1001 with 2, then diamond 50.
			if (int.Parse(arr[2]) != 0)
			{
				this.listDate.Add(GameTools.SetItemData(int.Parse(arr[1]), int.Parse(arr[2]), GameTools.ItemDataType.item));
			}
			if (int.Parse(arr[4]) != 0)
			{
				this.listDate.Add(GameTools.SetItemData(int.Parse(arr[3]), int.Parse(arr[4]), GameTools.ItemDataType.item));
			}
			if (int.Parse(arr[5]) != 0)
			{
				this.listDate.Add(GameTools.SetItemData(0, int.Parse(arr[5]), GameTools.ItemDataType.diamond));
			}
			if (int.Parse(arr[6]) != 0)
			{
				this.listDate.Add(GameTools.SetItemData(0, int.Parse(arr[6]), GameTools.ItemDataType.gold));
			}
		}
	}
}
