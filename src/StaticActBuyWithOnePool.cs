/*
 * Buy-with-one activity rows, parsed from string arrays into a list and an id dictionary.
 * GetStaticDataVo returns the row for an id, or null when none was loaded.
 */
using System.Collections.Generic;
using UnityEngine;


public class StaticActBuyWithOnePool
{
  
    public List<StaticActBuyWithOneVo> _datapool;
    public Dictionary<int,StaticActBuyWithOneVo> _dataDic = new Dictionary<int, StaticActBuyWithOneVo>();

    public StaticActBuyWithOnePool()
    {
        
       _datapool = new List<StaticActBuyWithOneVo>();
    }
    
  
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            StaticActBuyWithOneVo vo = new StaticActBuyWithOneVo(lineArray[i]);
            _datapool.Add(vo);
            // A duplicate id throws here, after the list append.
            _dataDic.Add(vo.id,vo);
        }
    }

    public StaticActBuyWithOneVo GetStaticDataVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }
 
    
 
}
