/*
 * Builds lucky config entries from split text rows. AddData appends each one to the list and the
 * id dictionary, and later calls add to what is already loaded.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigActLuckyPool
{
	public List<CfgActLuckyVo> _datapool;
	public Dictionary<int, CfgActLuckyVo> _dataDic = new Dictionary<int, CfgActLuckyVo>();
	/** 构造函数  初始化数据  */
	public ConfigActLuckyPool()
	{
		_datapool = new List<CfgActLuckyVo>();
	}
	/** 批量加载数据  */
	public void AddData(List<string[]> lineArray)
	{
		for(int i=0;i<lineArray.Count;i++)
		{
			CfgActLuckyVo vo = new CfgActLuckyVo(lineArray[i]);
			_datapool.Add(vo);
			_dataDic.Add(vo.id, vo);
			
		}
	}
	/** 单个获取数据 */
	public CfgActLuckyVo GetStaticDataVo(int id)
	{
		if(!_dataDic.ContainsKey(id))
			return null;
		return _dataDic[id];
	}
    /** 获取list */
    public List<CfgActLuckyVo> GetList()
    {
        // Hands back the live list itself, so changes a caller makes to it show in the pool.
        return _datapool;
    }
}
