/*
 * Builds split entries from parsed rows into a private list and a public id dictionary;
 * GetConfigSplitManuVo returns the entry for an id, or null.
 */
using System.Collections.Generic;

public class ConfigSplitManuPool
{
	private List<ConfigSplitManuVo> _datapool;
	public Dictionary<int, ConfigSplitManuVo> _dataDic = new Dictionary<int, ConfigSplitManuVo>();

	public ConfigSplitManuPool()
	{
		_datapool = new List<ConfigSplitManuVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			ConfigSplitManuVo configVo = new ConfigSplitManuVo(lineArray[i]);
			_datapool.Add(configVo);
			// A repeated id throws, after the list already holds that entry.
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public ConfigSplitManuVo GetConfigSplitManuVo(int id)
	{
        return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
