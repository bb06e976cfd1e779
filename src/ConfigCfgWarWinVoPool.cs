/*
 * Loads war win config rows, storing each in a list in load order and in a dictionary by id, and
 * returns a row by id or null.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigCfgWarWinVoPool
{
	public List<CfgWarWinVo> _datapool;
	public Dictionary<int, CfgWarWinVo> _dataDic = new Dictionary<int, CfgWarWinVo>();
	/** 构造函数  初始化数据  */
	public ConfigCfgWarWinVoPool()
	{
		_datapool = new List<CfgWarWinVo>();
	}
	/** 批量加载数据  */
	public void AddData(List<string[]> lineArray)
	{
		for(int i=0;i<lineArray.Count;i++)
		{
			CfgWarWinVo vo = new CfgWarWinVo(lineArray[i]);
			_datapool.Add(vo);
			_dataDic.Add(vo.id, vo);
			
		}
	}
	/** 单个获取数据 */
	public CfgWarWinVo GetStaticDataVo(int id)
	{
		if(!_dataDic.ContainsKey(id))
			return null;
		return _dataDic[id];
	}
}
