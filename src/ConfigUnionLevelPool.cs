/*
 * Union level rows, kept as a load-ordered list plus an id dictionary. GetStaticDataVo returns the
 * matching row, or null.
 */
using System.Collections.Generic;
using UnityEngine;


public class ConfigUnionLevelPool
{

    public List<CfgUnionLevelVo> _datapool;
    public Dictionary<int, CfgUnionLevelVo> _dataDic = new Dictionary<int, CfgUnionLevelVo>();

    public ConfigUnionLevelPool()
    {
        
       _datapool = new List<CfgUnionLevelVo>();
    }
    
   
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            CfgUnionLevelVo vo = new CfgUnionLevelVo(lineArray[i]);
            _datapool.Add(vo);
            // Dictionary.Add throws on a repeated id once the row is already in _datapool.
            _dataDic.Add(vo.id,vo);
        }
    }

    public CfgUnionLevelVo GetStaticDataVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }
}
