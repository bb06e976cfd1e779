/*
 * Builds VIP store entries from parsed rows into a private list and a public id dictionary;
 * GetCfgVipStoreVo returns the entry for an id, or null.
 */
using System.Collections.Generic;

public class ConfigVipStorePool
{
	private List<CfgVipStoreVo> _datapool;
	public Dictionary<int, CfgVipStoreVo> _dataDic = new Dictionary<int, CfgVipStoreVo>();

	public ConfigVipStorePool()
	{
		_datapool = new List<CfgVipStoreVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgVipStoreVo configVo = new CfgVipStoreVo(lineArray[i]);
			_datapool.Add(configVo);
			// A duplicate id throws, leaving the list one entry ahead.
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public CfgVipStoreVo GetCfgVipStoreVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
