/*
 * Builds CfgMarsStoreVo entries from parsed rows into a public list and an id dictionary;
 * GetDataByID returns the entry for an id, or null.
 */
using System.Collections.Generic;

public class ConfigGaoDaStorePool{
	public List<CfgMarsStoreVo> _datapool;
	public Dictionary<int, CfgMarsStoreVo> _dataDic = new Dictionary<int, CfgMarsStoreVo>();

	public ConfigGaoDaStorePool()
	{
		_datapool = new List<CfgMarsStoreVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgMarsStoreVo configVo = new CfgMarsStoreVo(lineArray[i]);
			_datapool.Add(configVo);
			// A repeated id throws, leaving the list one entry longer than the dictionary.
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public CfgMarsStoreVo GetDataByID(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
