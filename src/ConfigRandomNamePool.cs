/*
 * Loads random-name rows, indexes them by id, then reorders the list randomly. getList yields
 * names in shuffled order, while GetCfgNameVo still finds any row by id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;



public class ConfigRandomNamePool
{
  
    private List<CfgRandomNameVo> _datapool;
    public Dictionary<int,CfgRandomNameVo> _dataDic = new Dictionary<int,CfgRandomNameVo>();
    
    public ConfigRandomNamePool()
    {
        
       _datapool = new List<CfgRandomNameVo>();
    }
    
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            CfgRandomNameVo vo = new CfgRandomNameVo(lineArray[i]);
            _datapool.Add(vo);
            _dataDic.Add(vo.id,vo);
        }
        
        
        // Each item is inserted at a random slot among Count+1 positions. The int overload of
        // Random.Range excludes its upper bound, so index runs from 0 to Count. For example, the
        // third item lands in slot 0, 1 or 2.
        List<CfgRandomNameVo> _tempPool = new List<CfgRandomNameVo>();
        foreach (CfgRandomNameVo item in _datapool)
        {
            int index = UnityEngine.Random.Range(0, _tempPool.Count+1);
            _tempPool.Insert(index, item);
        }
        
        // The shuffle rebuilds the list from every row loaded so far, so rows from earlier AddData
        // calls are reshuffled too. _dataDic is left as it was.
        _datapool = _tempPool;
    }

    public CfgRandomNameVo GetCfgNameVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }

    public List<CfgRandomNameVo> getList()
    {
        return _datapool;
    }
}
