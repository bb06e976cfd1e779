/*
 * Language rows, kept in a list and an id dictionary. GetStaticDataVo returns the row for an id,
 * or null when that id was never loaded.
 */
using System.Collections.Generic;
using UnityEngine;


public class StaticLanguagePool
{
    public List<StaticLanguageVo> _datapool;
    public Dictionary<int,StaticLanguageVo> _dataDic = new Dictionary<int, StaticLanguageVo>();

    public StaticLanguagePool()
    {
        
       _datapool = new List<StaticLanguageVo>();
    }
    
  
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            StaticLanguageVo vo = new StaticLanguageVo(lineArray[i]);
            _datapool.Add(vo);
            // A repeated id throws here, after the row was appended.
            _dataDic.Add(vo.id,vo);
        }
    }

    public StaticLanguageVo GetStaticDataVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }
 
    
 
}
