/*
 * Turns parsed rows into constant entries kept in row order and indexed by id; GetCfgConstVo
 * returns null for an id never loaded.
 */
using System.Collections.Generic;

public class CfgConstVoPool
{
	public List<CfgConstVo> _datapool;
	public Dictionary<int, CfgConstVo> _dataDic = new Dictionary<int, CfgConstVo>();

	public CfgConstVoPool()
	{
		_datapool = new List<CfgConstVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgConstVo configVo = new CfgConstVo(lineArray[i]);
			_datapool.Add(configVo);
			// A repeated id throws here, after the list has already taken the entry.
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public CfgConstVo GetCfgConstVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
