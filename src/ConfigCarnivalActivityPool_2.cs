/*
 * Holds carnival config rows of the _2 type in a list and an id dictionary. It can also gather
 * every row whose carnival_1_id equals a given value.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigCarnivalActivityPool_2
{
	public List<CfgActCarnivalVo_2> _datapool;
	public Dictionary<int, CfgActCarnivalVo_2> _dataDic = new Dictionary<int, CfgActCarnivalVo_2>();
	/** 构造函数  初始化数据  */
	public ConfigCarnivalActivityPool_2()
	{
		_datapool = new List<CfgActCarnivalVo_2>();
	}
	/** 批量加载数据  */
	public void AddData(List<string[]> lineArray)
	{
		for(int i=0;i<lineArray.Count;i++)
		{
			CfgActCarnivalVo_2 vo = new CfgActCarnivalVo_2(lineArray[i]);
			_datapool.Add(vo);
			_dataDic.Add(vo.id, vo);
			
		}
	}
	/** 单个获取数据 */
	public CfgActCarnivalVo_2 GetStaticDataVo(int id)
	{
		if(!_dataDic.ContainsKey(id))
			return null;
		return _dataDic[id];
	}

    public List<CfgActCarnivalVo_2> GetStaticDataVoByCarnivalId(int carnivalId)
    {
        // Builds a fresh list on each call, in load order. With no match the list is empty, never
        // null.
        List<CfgActCarnivalVo_2> list = new List<CfgActCarnivalVo_2>();
        foreach (var vo in _datapool)
        {
            if (vo.carnival_1_id == carnivalId)
                list.Add(vo);
        }
        return list;
    }
}
