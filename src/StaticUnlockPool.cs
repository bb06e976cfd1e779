/*
 * Unlock rows, kept as a list and an id dictionary. GetVoData returns the row for an id, or null
 * if it is missing.
 */
using System.Collections.Generic;
using UnityEngine;


public class StaticUnlockPool
{

    public List<StaticUnlockVo> _datapool;
    public Dictionary<int,StaticUnlockVo> _dataDic = new Dictionary<int, StaticUnlockVo>();

    public StaticUnlockPool()
    {
        
       _datapool = new List<StaticUnlockVo>();
    }
    
   
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            StaticUnlockVo vo = new StaticUnlockVo(lineArray[i]);
            _datapool.Add(vo); 
            // Add throws on a repeated id after the list append.
            _dataDic.Add(vo.id,vo);
        }
    }

    public StaticUnlockVo GetVoData(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }
    
  
}
