/*
 * Builds tower-store entries from parsed rows into a private list and a public id dictionary;
 * GetConfigTowerVo gives the entry for an id, or null.
 */
using System.Collections.Generic;

public class CfgTowerStoreVoDataPool
{
	private List<CfgTowerStoreVo> _datapool;
	public Dictionary<int, CfgTowerStoreVo> _dataDic = new Dictionary<int, CfgTowerStoreVo>();

	public CfgTowerStoreVoDataPool()
	{
		_datapool = new List<CfgTowerStoreVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgTowerStoreVo configVo = new CfgTowerStoreVo(lineArray[i]);
			_datapool.Add(configVo);
			// Dictionary.Add throws on a repeated id, so ids must be unique across all AddData
			// calls.
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public CfgTowerStoreVo GetConfigTowerVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
