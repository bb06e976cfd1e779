/*
 * Parses lucky package config rows into value objects and stores each one twice, in load order and
 * by id, so callers can walk all rows or fetch one.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigActLuckyPackagePool
{
	public List<CfgActLuckyPackageVo> _datapool;
	public Dictionary<int, CfgActLuckyPackageVo> _dataDic = new Dictionary<int, CfgActLuckyPackageVo>();
	/** 构造函数  初始化数据  */
	public ConfigActLuckyPackagePool()
	{
		_datapool = new List<CfgActLuckyPackageVo>();
	}
	/** 批量加载数据  */
	public void AddData(List<string[]> lineArray)
	{
		for(int i=0;i<lineArray.Count;i++)
		{
			CfgActLuckyPackageVo vo = new CfgActLuckyPackageVo(lineArray[i]);
			_datapool.Add(vo);
			_dataDic.Add(vo.id, vo);
			
		}
	}
	/** 单个获取数据 */
	public CfgActLuckyPackageVo GetStaticDataVo(int id)
	{
		// An unknown id gives null rather than an exception, so callers must check the result.
		if(!_dataDic.ContainsKey(id))
			return null;
		return _dataDic[id];
	}

    /** 获取list */
    public List<CfgActLuckyPackageVo> GetList()
    {
        return _datapool;
    }
}
