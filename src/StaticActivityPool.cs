/*
 * Activity rows, parsed into a load-ordered list and an id dictionary. GetStaticDataVo returns the
 * activity for an id, or null if it was not loaded.
 */
using System.Collections.Generic;
using UnityEngine;


public class StaticActivityPool
{

    public List<StaticActivityVo> _datapool;
    public Dictionary<int, StaticActivityVo> _dataDic = new Dictionary<int,StaticActivityVo>();

    public StaticActivityPool()
    {
        
       _datapool = new List<StaticActivityVo>();
    }
    
  
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            StaticActivityVo vo = new StaticActivityVo(lineArray[i]);
            _datapool.Add(vo);
            // Add throws on a repeated id after the list append.
            _dataDic.Add(vo.id,vo);
        }
    }

    public StaticActivityVo GetStaticDataVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }
 
    
 
}
