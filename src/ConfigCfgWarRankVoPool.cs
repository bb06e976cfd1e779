/*
 * Keeps war rank config rows in a list and an id dictionary. It offers two level filters, each of
 * which builds a new list of the rows whose level matches.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigCfgWarRankVoPool
{
	public List<CfgWarRankVo> _datapool;
	public Dictionary<int, CfgWarRankVo> _dataDic = new Dictionary<int, CfgWarRankVo>();
	/** 构造函数  初始化数据  */
	public ConfigCfgWarRankVoPool()
	{
		_datapool = new List<CfgWarRankVo>();
	}
	/** 批量加载数据  */
	public void AddData(List<string[]> lineArray)
	{
		for(int i=0;i<lineArray.Count;i++)
		{
			CfgWarRankVo vo = new CfgWarRankVo(lineArray[i]);
			_datapool.Add(vo);
			_dataDic.Add(vo.id, vo);
			
		}
	}
	/** 单个获取数据 */
	public CfgWarRankVo GetStaticDataVo(int id)
	{
		if(!_dataDic.ContainsKey(id))
			return null;
		return _dataDic[id];
	}

    public List<CfgWarRankVo> GetTodayAndAdvance(int today, int advance)
    {
        // Matches rows whose level equals advance. With no match, the returned list is empty.
        List<CfgWarRankVo> list = new List<CfgWarRankVo>();
        for (int i = 0; i < _datapool.Count; i++)
        {
            if (_datapool[i].level == advance)
                list.Add(_datapool[i]);
        }
        return list;
    }

    public List<CfgWarRankVo> GetDataVoByLevel(int level)
    {
        // Same scan as GetTodayAndAdvance, with the level given directly. For example, levels 3,
        // 5, 3 with level 3 return the first and third rows, in that order.
        List<CfgWarRankVo> list = new List<CfgWarRankVo>();
        for (int i = 0; i < _datapool.Count; i++)
        {
            if (_datapool[i].level == level)
                list.Add(_datapool[i]);
        }
        return list;
    }

}
