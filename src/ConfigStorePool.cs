/*
 * Builds store entries from parsed rows into a private list and a public id dictionary;
 * GetConfigStoreVo returns null for an unknown id.
 */
using System.Collections.Generic;

public class ConfigStorePool
{
	private List<CfgStoreVo> _datapool;
	public Dictionary<int, CfgStoreVo> _dataDic = new Dictionary<int, CfgStoreVo>();

	public ConfigStorePool()
	{
		_datapool = new List<CfgStoreVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgStoreVo configVo = new CfgStoreVo(lineArray[i]);
			_datapool.Add(configVo);
			// A duplicate id throws here, once the list has grown.
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public CfgStoreVo GetConfigStoreVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
