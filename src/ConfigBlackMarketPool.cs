/*
 * Holds CfgJadeStoreVo entries built from parsed rows, kept in load order and by id;
 * GetConfigBlackMarketVo returns null for an unknown id.
 */
using System.Collections.Generic;

public class ConfigBlackMarketPool
{
	private List<CfgJadeStoreVo> _datapool;
	public Dictionary<int, CfgJadeStoreVo> _dataDic = new Dictionary<int, CfgJadeStoreVo>();

	public ConfigBlackMarketPool()
	{
		_datapool = new List<CfgJadeStoreVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgJadeStoreVo configVo = new CfgJadeStoreVo(lineArray[i]);
			_datapool.Add(configVo);
			// Each id may appear once across every call; a repeat throws ArgumentException after
			// the list has grown.
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public CfgJadeStoreVo GetConfigBlackMarketVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
