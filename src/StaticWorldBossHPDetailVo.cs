/*
 * Keeps the reward cell as text and, when its integer value is non-zero, also as a single gold
 * entry in listDate.
 */
using System.Collections.Generic;
using UnityEngine;

//static_dat/static_world_boss_hp.static_world_boss_hp
public class StaticWorldBossHPDetailVo
{
	public int id;

	public string reward;

	//\u57fa\u7840\u5956\u52b1
	public List<GameTools.itemDate> listDate = new List<GameTools.itemDate>();

	public StaticWorldBossHPDetailVo(string[] arr)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.reward = arr[1];
			// Cell 1 must be an integer string. For example, "500" adds one gold entry, while "0"
			// leaves listDate empty but not null.
			if (int.Parse(arr[1]) != 0)
			{
				this.listDate.Add(GameTools.SetItemData(0, int.Parse(arr[1]), GameTools.ItemDataType.gold));
			}
		}
	}
}
