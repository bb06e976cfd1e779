/*
 * Holds expedition config rows in a list and an id dictionary. It can return every row of one
 * chapter by scanning the list for a matching chapter value.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigExpeditionPool
{
	public List<StaticExpeditionVo> _datapool;
	public Dictionary<int, StaticExpeditionVo> _dataDic = new Dictionary<int, StaticExpeditionVo>();
	/** 构造函数  初始化数据  */
	public ConfigExpeditionPool()
	{
		_datapool = new List<StaticExpeditionVo>();
	}
	/** 批量加载数据  */
	public void AddData(List<string[]> lineArray)
	{
		for(int i=0;i<lineArray.Count;i++)
		{
			StaticExpeditionVo vo = new StaticExpeditionVo(lineArray[i]);
			_datapool.Add(vo);
			_dataDic.Add(vo.id, vo);
			
		}
	}
	/** 单个获取数据 */
	public StaticExpeditionVo GetStaticDataVo(int id)
	{
		if(!_dataDic.ContainsKey(id))
			return null;
		return _dataDic[id];
	}
	//获取章节下的副本table
	public List<StaticExpeditionVo> GetChapterExpeditionListVo(int chapter)
	{
		// Builds a new list on each call, in load order. A chapter with no rows gives an empty
		// list.
		List<StaticExpeditionVo> mapList = new List<StaticExpeditionVo>();
		foreach(StaticExpeditionVo vo in _datapool)
		{
			if(vo.chapter == chapter)
				mapList.Add(vo);
		}
		return mapList;
	}
}
