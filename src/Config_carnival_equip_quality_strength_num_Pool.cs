/*
 * Holds carnival equip quality strength num config rows and hands out one row per id. AddData
 * fills both a load-order list and an int-keyed dictionary.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_carnival_equip_quality_strength_num_Pool
{
	public List<Cfg_carnival_equip_quality_strength_num_Vo> _datapool;
	public Dictionary<int, Cfg_carnival_equip_quality_strength_num_Vo> _dataDic = new Dictionary<int, Cfg_carnival_equip_quality_strength_num_Vo>();
	/** 构造函数  初始化数据  */
	public Config_carnival_equip_quality_strength_num_Pool()
	{
		_datapool = new List<Cfg_carnival_equip_quality_strength_num_Vo>();
	}
	/** 批量加载数据  */
	public void AddData(List<string[]> lineArray)
	{
		for(int i=0;i<lineArray.Count;i++)
		{
			Cfg_carnival_equip_quality_strength_num_Vo vo = new Cfg_carnival_equip_quality_strength_num_Vo(lineArray[i]);
			_datapool.Add(vo);
			// Ids must be unique over all AddData calls. A repeat throws here after the row was
			// already added to the list, and later rows in the batch are not read.
			_dataDic.Add((int)vo.id, vo);
			
		}
	}
	/** 单个获取数据 */
	public Cfg_carnival_equip_quality_strength_num_Vo GetStaticDataVoById(int id)
	{
		if(!_dataDic.ContainsKey(id))
			return null;
		return _dataDic[id];
	}
}
