/*
 * Builds daily-task entries from parsed rows into a private list and a public id dictionary;
 * GetCfgDailyTaskVo returns null for an unknown id.
 */
using System.Collections.Generic;

public class ConfigDailyTaskPool
{
	private List<CfgDailyTaskVo> _datapool;
	public Dictionary<int, CfgDailyTaskVo> _dataDic = new Dictionary<int, CfgDailyTaskVo>();

	public ConfigDailyTaskPool()
	{
		_datapool = new List<CfgDailyTaskVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgDailyTaskVo configVo = new CfgDailyTaskVo(lineArray[i]);
			_datapool.Add(configVo);
			// A duplicate id throws here, once the list already holds the entry.
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public CfgDailyTaskVo GetCfgDailyTaskVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
