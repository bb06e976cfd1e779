/*
 * Builds energy-purchase entries from parsed rows into a public list and an id dictionary;
 * GetCfgBuyEnergyVo returns the entry for an id, or null.
 */
using System.Collections.Generic;

public class ConfigBuyEnergyPool
{
	public List<CfgBuyEnergyVo> _datapool;
	public Dictionary<int, CfgBuyEnergyVo> _dataDic = new Dictionary<int, CfgBuyEnergyVo>();

	public ConfigBuyEnergyPool()
	{
		_datapool = new List<CfgBuyEnergyVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgBuyEnergyVo configVo = new CfgBuyEnergyVo(lineArray[i]);
			_datapool.Add(configVo);
			// The dictionary rejects a repeated id with an exception, after the list has already
			// grown.
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public CfgBuyEnergyVo GetCfgBuyEnergyVo(int id)
	{
        return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
