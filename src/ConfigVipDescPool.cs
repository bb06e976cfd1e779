/*
 * Builds VIP description entries from parsed rows into a public list and an id dictionary;
 * GetCfgVipDescVo returns null for an unknown id.
 */
using System.Collections.Generic;

public class ConfigVipDescPool
{
	public List<CfgVipDescVo> _datapool;
	public Dictionary<int, CfgVipDescVo> _dataDic = new Dictionary<int, CfgVipDescVo>();

	public ConfigVipDescPool()
	{
		_datapool = new List<CfgVipDescVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgVipDescVo configVo = new CfgVipDescVo(lineArray[i]);
			_datapool.Add(configVo);
			// Repeated ids throw here, after the list has taken the entry.
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public CfgVipDescVo GetCfgVipDescVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
