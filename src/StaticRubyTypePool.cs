/*
 * Ruby type rows, parsed into a load-ordered list and keyed by id. GetStaticDataVo returns the
 * matching row, or null.
 */
using System.Collections.Generic;
using UnityEngine;


public class StaticRubyTypePool
{
  
    public List<StaticRubyTypeVo> _datapool;
    public Dictionary<int,StaticRubyTypeVo> _dataDic = new Dictionary<int, StaticRubyTypeVo>();

    public StaticRubyTypePool()
    {
        
       _datapool = new List<StaticRubyTypeVo>();
    }
    
  
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            StaticRubyTypeVo vo = new StaticRubyTypeVo(lineArray[i]);
            _datapool.Add(vo);
            // Add throws on a duplicate id once the list already holds the row.
            _dataDic.Add(vo.id,vo);
        }
    }

    public StaticRubyTypeVo GetStaticDataVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }
 
    
 
}
