/*
 * Time-limited buy rows, stored in load order and keyed by id. GetStaticDataVo returns the row for
 * an id, or null on a miss.
 */
using System.Collections.Generic;
using UnityEngine;


public class StaticActTimeBuyPool
{

    public List<StaticActTimeBuyVo> _datapool;
    public Dictionary<int, StaticActTimeBuyVo> _dataDic = new Dictionary<int, StaticActTimeBuyVo>();

    public StaticActTimeBuyPool()
    {
        
       _datapool = new List<StaticActTimeBuyVo>();
    }
    
   
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            StaticActTimeBuyVo vo = new StaticActTimeBuyVo(lineArray[i]);
            _datapool.Add(vo);
            // Throws on a duplicate id, with the row already appended to _datapool.
            _dataDic.Add(vo.id,vo);
        }
    }

    public StaticActTimeBuyVo GetStaticDataVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }
    
 
}
