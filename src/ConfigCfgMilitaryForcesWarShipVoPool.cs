/*
 * Keeps military forces war ship config rows in a list and an id dictionary. It can pick out every
 * row that matches both a MilitaryManager group and a belong value.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigCfgMilitaryForcesWarShipVoPool
{
	public List<CfgMilitaryForcesWarShipVo> _datapool;
	public Dictionary<int, CfgMilitaryForcesWarShipVo> _dataDic = new Dictionary<int, CfgMilitaryForcesWarShipVo>();
	/** 构造函数  初始化数据  */
	public ConfigCfgMilitaryForcesWarShipVoPool()
	{
		_datapool = new List<CfgMilitaryForcesWarShipVo>();
	}
	/** 批量加载数据  */
	public void AddData(List<string[]> lineArray)
	{
		for(int i=0;i<lineArray.Count;i++)
		{
			CfgMilitaryForcesWarShipVo vo = new CfgMilitaryForcesWarShipVo(lineArray[i]);
			_datapool.Add(vo);
			_dataDic.Add(vo.id, vo);
			
		}
	}
	/** 单个获取数据 */
	public CfgMilitaryForcesWarShipVo GetStaticDataVo(int id)
	{
		if(!_dataDic.ContainsKey(id))
			return null;
		return _dataDic[id];
	}

    public List<CfgMilitaryForcesWarShipVo> GetRelyOnShip(MilitaryManager.EnumMilitaryGroup team_id, int belong)
    {
        // Scans all loaded rows, and both team_id and belong must match. Results keep load order,
        // and the fresh list returned is empty when nothing matches.
        List<CfgMilitaryForcesWarShipVo> list = new List<CfgMilitaryForcesWarShipVo>();
        for (int i = 0; i < _datapool.Count; i++)
        {
            if (_datapool[i].team_id == team_id && _datapool[i].belong == belong)
                list.Add(_datapool[i]);
        }
        return list;
    }
}
