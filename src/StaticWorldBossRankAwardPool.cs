/*
 * World boss rank award rows, kept in load order and by id. They can be fetched either by id
 * through GetStaticDataVo or by list position through GetStaticDataIndexVo, each returning null on
 * a miss.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class StaticWorldBossRankAwardPool
{

    public List<StaticWorldBossRankAwardVo> _datapool;
    public Dictionary<int, StaticWorldBossRankAwardVo> _dataDic = new Dictionary<int,StaticWorldBossRankAwardVo>();

    public StaticWorldBossRankAwardPool()
    {
        
       _datapool = new List<StaticWorldBossRankAwardVo>();
    }
    
   
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            StaticWorldBossRankAwardVo vo = new StaticWorldBossRankAwardVo(lineArray[i]);
            _datapool.Add(vo);
            // Add throws if an id appears twice.
            _dataDic.Add(vo.id,vo);
        }
    }

    public StaticWorldBossRankAwardVo GetStaticDataVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }
    
    /// <summary>
    /// index counts rows in file order from zero. Any index not below Count yields null, so with
    /// five rows index 4 is the last award and index 5 returns null.
    /// </summary>
    public StaticWorldBossRankAwardVo GetStaticDataIndexVo(int index )
    {
        if (index < _datapool.Count)
            return _datapool[index];
        return null;
    }
}
