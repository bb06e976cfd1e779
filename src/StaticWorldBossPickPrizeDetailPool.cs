/*
 * World boss pick-prize rows, parsed into a list and an id dictionary. GetStaticDataVo returns the
 * row for an id, or null when that id was not loaded.
 */
using System.Collections.Generic;
using UnityEngine;


public class StaticWorldBossPickPrizeDetailPool
{

    public List<StaticWorldBossPickPrizeDetailVo> _datapool;
    public Dictionary<int, StaticWorldBossPickPrizeDetailVo> _dataDic = new Dictionary<int, StaticWorldBossPickPrizeDetailVo>();

    public StaticWorldBossPickPrizeDetailPool()
    {
        
       _datapool = new List<StaticWorldBossPickPrizeDetailVo>();
    }
    
   
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            StaticWorldBossPickPrizeDetailVo vo = new StaticWorldBossPickPrizeDetailVo(lineArray[i]);
            _datapool.Add(vo);
            // A repeated id throws here, with the row already appended to _datapool.
            _dataDic.Add(vo.id,vo);
        }
    }

    public StaticWorldBossPickPrizeDetailVo GetStaticDataVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }
    
    
}
