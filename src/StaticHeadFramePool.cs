/*
 * Head frame rows, stored in load order and by id. GetErrorVo returns the head frame row for an
 * id, or null when absent.
 */
using System.Collections.Generic;
using UnityEngine;


public class StaticHeadFramePool
{

    public List<StaticHeadFrameVo> _datapool;
    public Dictionary<int,StaticHeadFrameVo> _dataDic = new Dictionary<int,StaticHeadFrameVo>();

    public StaticHeadFramePool()
    {
        
       _datapool = new List<StaticHeadFrameVo>();
    }
    
 
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            StaticHeadFrameVo vo = new StaticHeadFrameVo(lineArray[i]);
            _datapool.Add(vo);
            // Add throws when an id appears twice in the data.
            _dataDic.Add(vo.id,vo);
        }
    }

    public StaticHeadFrameVo GetErrorVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }
}
