/*
 * Holds one boss row. The id, boss_id and looked-up boss_name have private setters, so only this
 * constructor can fill them, from cells 0 to 2.
 */
using UnityEngine;

//static_dat/static_world_boss_detail.static_world_boss_detail
public class WorldBossDetailVo
{
	public int id
	{
		get;
		private set;
	}

	public int boss_id
	{
		get;
		private set;
	}

	public string boss_name
	{
		get;
		private set;
	}

	public WorldBossDetailVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.boss_id = int.Parse(arr[1]);
			this.boss_name = GameTools.GetErrCodeText(int.Parse(arr[2]), new string[0]);
		}
	}

}
