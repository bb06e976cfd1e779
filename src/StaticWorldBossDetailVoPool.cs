/*
 * World boss detail rows, kept as a load-ordered list and an id dictionary. GetVoData returns the
 * WorldBossDetailVo for an id, or null.
 */
using System.Collections.Generic;
using UnityEngine;


public class StaticWorldBossDetailVoPool
{

    public List<WorldBossDetailVo> _datapool;
    public Dictionary<int, WorldBossDetailVo> _dataDic = new Dictionary<int, WorldBossDetailVo>();

    public StaticWorldBossDetailVoPool()
    {
        
       _datapool = new List<WorldBossDetailVo>();
    }
    
   
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            WorldBossDetailVo vo = new WorldBossDetailVo(lineArray[i]);
            _datapool.Add(vo);
            // A repeated id makes Add throw once the row is already in the list.
            _dataDic.Add(vo.id,vo);
        }
    }

    public WorldBossDetailVo GetVoData(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }
}
