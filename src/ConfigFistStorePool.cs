/*
 * Builds CfgFistStoreVo entries from parsed rows into a public list and an id dictionary;
 * GetDataByID returns the entry for an id, or null.
 */
using System.Collections.Generic;

public class ConfigFistStorePool
{
	public List<CfgFistStoreVo> _datapool;
	public Dictionary<int, CfgFistStoreVo> _dataDic = new Dictionary<int, CfgFistStoreVo>();

	public ConfigFistStorePool()
	{
		_datapool = new List<CfgFistStoreVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgFistStoreVo configVo = new CfgFistStoreVo(lineArray[i]);
			_datapool.Add(configVo);
			// Repeated ids throw here, after the list has taken the entry.
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public CfgFistStoreVo GetDataByID(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
