/*
 * Parses carnival arena atk num config rows into value objects and keeps them in load order and by
 * id. GetStaticDataVoById returns one row by id.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_carnival_arena_atk_num_Pool
{
	public List<Cfg_carnival_arena_atk_num_Vo> _datapool;
	public Dictionary<int, Cfg_carnival_arena_atk_num_Vo> _dataDic = new Dictionary<int, Cfg_carnival_arena_atk_num_Vo>();
	/** 构造函数  初始化数据  */
	public Config_carnival_arena_atk_num_Pool()
	{
		_datapool = new List<Cfg_carnival_arena_atk_num_Vo>();
	}
	/** 批量加载数据  */
	public void AddData(List<string[]> lineArray)
	{
		for(int i=0;i<lineArray.Count;i++)
		{
			Cfg_carnival_arena_atk_num_Vo vo = new Cfg_carnival_arena_atk_num_Vo(lineArray[i]);
			_datapool.Add(vo);
			// The id is cast to int to serve as the key, and lookups pass that same int.
			_dataDic.Add((int)vo.id, vo);
			
		}
	}
	/** 单个获取数据 */
	public Cfg_carnival_arena_atk_num_Vo GetStaticDataVoById(int id)
	{
		if(!_dataDic.ContainsKey(id))
			return null;
		return _dataDic[id];
	}
}
