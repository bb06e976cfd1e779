/*
 * Guide rows, stored in file order and by id. GetVoData returns the StaticGuideVo for an id, or
 * null when none matches.
 */
using System.Collections.Generic;
using UnityEngine;


public class StaticStaticGuideVoPool
{

    public List<StaticGuideVo> _datapool;
    public Dictionary<int, StaticGuideVo> _dataDic = new Dictionary<int, StaticGuideVo>();

    public StaticStaticGuideVoPool()
    {
        
       _datapool = new List<StaticGuideVo>();
    }
     
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            StaticGuideVo vo = new StaticGuideVo(lineArray[i]);
            _datapool.Add(vo);
            // Throws if two guide rows carry the same id.
            _dataDic.Add(vo.id,vo);
        }
    }

    public StaticGuideVo GetVoData(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }
}
