/*
 * Stores carnival config rows of the _1 type by load order and by id. AddData fills both, and
 * Length reports how many rows the list holds.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigCarnivalActivityPool_1
{
	public List<CfgActCarnivalVo_1> _datapool;
	public Dictionary<int, CfgActCarnivalVo_1> _dataDic = new Dictionary<int, CfgActCarnivalVo_1>();
	/** 构造函数  初始化数据  */
	public ConfigCarnivalActivityPool_1()
	{
		_datapool = new List<CfgActCarnivalVo_1>();
	}
	/** 批量加载数据  */
	public void AddData(List<string[]> lineArray)
	{
		for(int i=0;i<lineArray.Count;i++)
		{
			CfgActCarnivalVo_1 vo = new CfgActCarnivalVo_1(lineArray[i]);
			_datapool.Add(vo);
			_dataDic.Add(vo.id, vo);
			
		}
	}
	/** 单个获取数据 */
	public CfgActCarnivalVo_1 GetStaticDataVo(int id)
	{
		if(!_dataDic.ContainsKey(id))
			return null;
		return _dataDic[id];
	}

    public int Length
    {
        // Counts list entries, which grow by one per parsed row across every AddData call.
        get { return _datapool.Count; }
    }
}
