/*
 * Parses forces war announcement config rows into value objects, adds each to a list and to a
 * dictionary keyed by its id, and returns one by id on request.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigCfgForcesWarAnnouncementVoPool
{
	public List<CfgForcesWarAnnouncementVo> _datapool;
	public Dictionary<int, CfgForcesWarAnnouncementVo> _dataDic = new Dictionary<int, CfgForcesWarAnnouncementVo>();
	/** 构造函数  初始化数据  */
	public ConfigCfgForcesWarAnnouncementVoPool()
	{
		_datapool = new List<CfgForcesWarAnnouncementVo>();
	}
	/** 批量加载数据  */
	public void AddData(List<string[]> lineArray)
	{
		for(int i=0;i<lineArray.Count;i++)
		{
			CfgForcesWarAnnouncementVo vo = new CfgForcesWarAnnouncementVo(lineArray[i]);
			_datapool.Add(vo);
			_dataDic.Add(vo.id, vo);
			
		}
	}
	/** 单个获取数据 */
	public CfgForcesWarAnnouncementVo GetStaticDataVo(int id)
	{
		if(!_dataDic.ContainsKey(id))
			return null;
		// Reached only after ContainsKey succeeds, so the indexer cannot throw here.
		return _dataDic[id];
	}
}
