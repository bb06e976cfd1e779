/*
 * Turns expedition max team config rows into value objects held in a list and an id dictionary.
 * AddData fills both, and GetStaticDataVo reads the dictionary.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigExpeditionMaxTeamPool
{
	public List<StaticExpeditionMaxTeamVo> _datapool;
	public Dictionary<int, StaticExpeditionMaxTeamVo> _dataDic = new Dictionary<int, StaticExpeditionMaxTeamVo>();
	/** 构造函数  初始化数据  */
	public ConfigExpeditionMaxTeamPool()
	{
		_datapool = new List<StaticExpeditionMaxTeamVo>();
	}
	/** 批量加载数据  */
	public void AddData(List<string[]> lineArray)
	{
		for(int i=0;i<lineArray.Count;i++)
		{
			StaticExpeditionMaxTeamVo vo = new StaticExpeditionMaxTeamVo(lineArray[i]);
			_datapool.Add(vo);
			// Each id may appear only once; a repeat throws from Dictionary.Add.
			_dataDic.Add(vo.id, vo);
			
		}
	}
	/** 单个获取数据 */
	public StaticExpeditionMaxTeamVo GetStaticDataVo(int id)
	{
		if(!_dataDic.ContainsKey(id))
			return null;
		return _dataDic[id];
	}
}
