/*
 * Holds load entries in row order and by id, and can pick one at random by id.
 */
using System.Collections.Generic;
using UnityEngine;


public class ConfigLoadPool
{
	public List<CfgLoadVo> _datapool;
	public Dictionary<int, CfgLoadVo> _dataDic = new Dictionary<int, CfgLoadVo>();

	public ConfigLoadPool()
	{
		_datapool = new List<CfgLoadVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgLoadVo configVo = new CfgLoadVo(lineArray[i]);
			_datapool.Add(configVo);
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public CfgLoadVo GetCfgLoadVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
	public CfgLoadVo RangeById()
	{
		// Unity's int Random.Range excludes its max, so with 5 entries id runs 1 to 4; an id that
		// is not a key yields null.
		int id = Random.Range(1, _dataDic.Count);
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
