/*
 * Builds power entries from parsed rows into a public list and an id dictionary; GetCfgPowerVo
 * returns null for an unknown id.
 */
using System.Collections.Generic;

public class ConfigPowerPool
{
	public List<CfgPowerVo> _datapool;
	public Dictionary<int, CfgPowerVo> _dataDic = new Dictionary<int, CfgPowerVo>();

	public ConfigPowerPool()
	{
		_datapool = new List<CfgPowerVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgPowerVo configVo = new CfgPowerVo(lineArray[i]);
			_datapool.Add(configVo);
			// A duplicate id throws here, after the list has grown.
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public CfgPowerVo GetCfgPowerVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
