/*
 * Turns parsed rows into draw-position entries, held in a private list and a public id dictionary;
 * GetConfigDrawPosVo returns null when the id is absent.
 */
using System.Collections.Generic;

public class CfgDrawPosDataPool
{
	private List<CfgDrawPosVo> _datapool;
	public Dictionary<int, CfgDrawPosVo> _dataDic = new Dictionary<int, CfgDrawPosVo>();
	public CfgDrawPosDataPool()
	{
		_datapool = new List<CfgDrawPosVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgDrawPosVo configVo = new CfgDrawPosVo(lineArray[i]);
			_datapool.Add(configVo);
            // Duplicate ids throw here, leaving the list one entry ahead of the dictionary.
            _dataDic.Add(configVo.id, configVo);

		}
	}

	public CfgDrawPosVo GetConfigDrawPosVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
