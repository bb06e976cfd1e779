/*
 * Builds task entries from parsed rows into a list and an id dictionary, with lookup by id or the
 * whole list.
 */
using System.Collections.Generic;

public class ConfigTaskPool
{
	private List<CfgTaskVo> _datapool;
	public Dictionary<int, CfgTaskVo> _dataDic = new Dictionary<int, CfgTaskVo>();

	public ConfigTaskPool()
	{
		_datapool = new List<CfgTaskVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgTaskVo configVo = new CfgTaskVo(lineArray[i]);
			_datapool.Add(configVo);
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public CfgTaskVo GetCfgTaskVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}

	public List<CfgTaskVo> GetCfgTaskVoList()
	{
		// Returns the private list itself, so callers can change the pool through it.
		return _datapool;
	}
}
