/*
 * Holds one prize-pick row of six integers read in field order from cells 0 to 5: id, seed_type,
 * drop_weight, soul_id, item_id and num.
 */
using UnityEngine;

//static_dat/static_world_boss_prize_addition.static_world_boss_prize_addition
public class StaticWorldBossPickPrizeDetailVo
{
	//id	id	0
	//boss\u4fe1\u606f\u5bf9\u5e94\u7684\u79cd\u5b50\u961f\u4f0dID	seed_type	1
	//\u6839\u636eboss\u6ce8\u5165\u659c\u9762\u57fa\u7840\u7684\u80dc\u7387\u6743\u91cd	drop_weight	2
	//\u82f1\u96c4ID	soul_id	3
	//\u9053\u5177ID	item_id	4
	//\u9053\u5177\u6570\u91cf	num	5
	public int id;

	public int seed_type;

	public int drop_weight;

	public int soul_id;

	public int item_id;

	public int num;

	/// <summary>
	/// Every cell must parse as an int. A null array leaves all six fields at zero, and there is no
	/// parameterless overload.
	/// </summary>
	public StaticWorldBossPickPrizeDetailVo(string[] arr)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.seed_type = int.Parse(arr[1]);
			this.drop_weight = int.Parse(arr[2]);
			this.soul_id = int.Parse(arr[3]);
			this.item_id = int.Parse(arr[4]);
			this.num = int.Parse(arr[5]);
		}
	}
}
