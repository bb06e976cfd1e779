/*
 * World boss talk rows, stored in a list and an id dictionary. Lookups go by boss HP value rather
 * than by id.
 */
using System.Collections.Generic;
using UnityEngine;


public class StaticWorldBossTalkPool
{

    public List<StaticWorldBossTalkVo> _datapool;
    public Dictionary<int, StaticWorldBossTalkVo> _dataDic = new Dictionary<int, StaticWorldBossTalkVo>();

    public StaticWorldBossTalkPool()
    {
        
       _datapool = new List<StaticWorldBossTalkVo>();
    }
    
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            StaticWorldBossTalkVo vo = new StaticWorldBossTalkVo(lineArray[i]);
            _datapool.Add(vo);
            _dataDic.Add(vo.id,vo);
        }
    }

    /// <summary>
    /// Linear Find on boss_hp, returning the first row in load order whose boss_hp equals the
    /// argument, or null.
    /// </summary>
    public StaticWorldBossTalkVo GetStaticDataVo(int hp)
    {
        return _datapool.Find(p => p.boss_hp == hp);
    }
}
