/*
 * Dial drop rows, kept as a list in file order plus a dictionary by id. GetStaticDataVo returns
 * the row for an id, or null.
 */
using System.Collections.Generic;
using UnityEngine;


public class StaticDialDropPool
{
    public List<StaticDialDropVo> _datapool;
    public Dictionary<int, StaticDialDropVo> _dataDic = new Dictionary<int,StaticDialDropVo>();

    public StaticDialDropPool()
    {
        
       _datapool = new List<StaticDialDropVo>();
    }
    
   
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            StaticDialDropVo vo = new StaticDialDropVo(lineArray[i]);
            _datapool.Add(vo);
            // Duplicate ids make Add throw, with the row already listed.
            _dataDic.Add(vo.id,vo);
        }
    }

    public StaticDialDropVo GetStaticDataVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }
}
