/*
 * World boss client rows, stored in load order and by id. GetVoData returns the WorldBossClientVo
 * for an id, or null on a miss.
 */
using System.Collections.Generic;
using UnityEngine;


public class StaticWorldBossClientVoPool
{

    public List<WorldBossClientVo> _datapool;
    public Dictionary<int, WorldBossClientVo> _dataDic = new Dictionary<int, WorldBossClientVo>();

    public StaticWorldBossClientVoPool()
    {
        
       _datapool = new List<WorldBossClientVo>();
    }
    
   
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            WorldBossClientVo vo = new WorldBossClientVo(lineArray[i]);
            _datapool.Add(vo);
            // Add throws when an id repeats, after the row is listed.
            _dataDic.Add(vo.id,vo);
        }
    }

    public WorldBossClientVo GetVoData(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }
}
