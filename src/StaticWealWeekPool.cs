/*
 * Weekly welfare rows, loaded into a list in file order and a dictionary by id. GetStaticDataVo
 * returns the row for an id, or null.
 */
using System.Collections.Generic;
using UnityEngine;


public class StaticWealWeekPool
{
 
    public List<StaticWealWeekVo> _datapool;
    public Dictionary<int,StaticWealWeekVo> _dataDic = new Dictionary<int, StaticWealWeekVo>();

    public StaticWealWeekPool()
    {
        
       _datapool = new List<StaticWealWeekVo>();
    }
    
  
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            StaticWealWeekVo vo = new StaticWealWeekVo(lineArray[i]);
            _datapool.Add(vo);
            // A duplicate id throws, with the row already in _datapool.
            _dataDic.Add(vo.id,vo);
        }
    }

    public StaticWealWeekVo GetStaticDataVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }

}
