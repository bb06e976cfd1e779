/*
 * World boss HP rows, reachable by id through GetStaticDataVo or by position in load order through
 * GetStaticDataIndexVo, and both return null when nothing matches.
 */
using System;
using System.Collections.Generic;



public class StaticWorldBossHpPool
{

    public List<StaticWorldBossHPDetailVo> _datapool;
    public Dictionary<int, StaticWorldBossHPDetailVo> _dataDic = new Dictionary<int,StaticWorldBossHPDetailVo>();

    public StaticWorldBossHpPool()
    {
        
       _datapool = new List<StaticWorldBossHPDetailVo>();
    }
    
   
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            StaticWorldBossHPDetailVo vo = new StaticWorldBossHPDetailVo(lineArray[i]);
            _datapool.Add(vo);
            // Throws on a duplicate id after the list append.
            _dataDic.Add(vo.id,vo);
        }
    }

    public StaticWorldBossHPDetailVo GetStaticDataVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }
    
    /// <summary>
    /// index is a zero-based position in file order, not an id. Positions at or beyond Count give
    /// null, so with three rows index 2 returns the last row and index 3 returns null.
    /// </summary>
    public StaticWorldBossHPDetailVo GetStaticDataIndexVo(int index )
    {
        if (index < _datapool.Count)
            return _datapool[index];
        return null;
    }
}
