/*
 * Appends one fund-reward entry per parsed row to a public list, in row order, without any id
 * index.
 */
using System.Collections.Generic;

public class ConfigFundRewardPool
{
	public List<CfgGrowFundRewardVo> _datapool = new List<CfgGrowFundRewardVo>();
	
	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgGrowFundRewardVo configVo = new CfgGrowFundRewardVo(lineArray[i]);
			_datapool.Add(configVo);
		}
	}
}
