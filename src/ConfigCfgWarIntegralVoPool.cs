/*
 * Stores war integral config rows by load order and by id, and can return all rows whose level
 * equals a given value.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigCfgWarIntegralVoPool
{
	public List<CfgWarIntegralVo> _datapool;
	public Dictionary<int, CfgWarIntegralVo> _dataDic = new Dictionary<int, CfgWarIntegralVo>();
	/** 构造函数  初始化数据  */
	public ConfigCfgWarIntegralVoPool()
	{
		_datapool = new List<CfgWarIntegralVo>();
	}
	/** 批量加载数据  */
	public void AddData(List<string[]> lineArray)
	{
		for(int i=0;i<lineArray.Count;i++)
		{
			CfgWarIntegralVo vo = new CfgWarIntegralVo(lineArray[i]);
			_datapool.Add(vo);
			_dataDic.Add(vo.id, vo);
			
		}
	}
	/** 单个获取数据 */
	public CfgWarIntegralVo GetStaticDataVo(int id)
	{
		if(!_dataDic.ContainsKey(id))
			return null;
		return _dataDic[id];
	}

    public List<CfgWarIntegralVo> GetTodayAndAdvance(int advance)
    {
        // Walks the whole list on each call, so cost grows with the row count. Matches keep load
        // order: for example, levels 1, 2, 1 with advance 1 yield the first and third rows.
        List<CfgWarIntegralVo> list = new List<CfgWarIntegralVo>();
        for (int i = 0; i < _datapool.Count; i++)
        {
            if (_datapool[i].level == advance)
                list.Add(_datapool[i]);
        }
        return list;
    }
}
