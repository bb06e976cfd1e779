/*
 * Holds rank-reward brackets in row order, each id read as the top rank of its bracket, and finds
 * the bracket for a rank or the one before it.
 */
using System.Collections.Generic;

public class StaticCfgArenaRankRewardVoDataPool
{
	public List<CfgArenaRankRewardVo> configs = new List<CfgArenaRankRewardVo>();

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgArenaRankRewardVo configVo = new CfgArenaRankRewardVo(lineArray[i]);
			configs.Add(configVo);
		}
	}

	public CfgArenaRankRewardVo getCurRankReward(int id)
	{
		if(id <= 0)
		{
			return configs[configs.Count - 1];
		}
		else
		{
			for (int i = 0; i < configs.Count; i++)
			{
				// Takes the first bracket whose id is at least the rank; e.g. ids 1, 3, 10 with
				// rank 5 give the id-10 entry.
				if(id <= this.configs[i].id)
				{
					return configs[i];
				}
			}
		}

		return configs[configs.Count - 1];
	}

	public CfgArenaRankRewardVo getNextRankReward(int id)
	{
		if (id <= 0)
		{
			return configs[configs.Count - 1];
		}
		else
		{
			if (id == 1)
			{
				return configs[0];
			}
			for (int i = 1; i < configs.Count; i++)
			{
				if (id <= this.configs[i].id)
				{
					// Returns the bracket before the covering one; e.g. ids 1, 3, 10 with rank 5
					// give id 3; a rank past all ids falls to Count-2, which needs two entries.
					return configs[i - 1];
				}
			}
		}

		return configs[configs.Count - 2];
	}
}
