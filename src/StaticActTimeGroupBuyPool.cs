/*
 * Group-buy tier rows, kept in load order and by id. Besides id lookup, GetStaticIdFromNumVo turns
 * a count into a 1-based tier position within the list.
 */
using System.Collections.Generic;
using UnityEngine;


public class StaticActTimeGroupBuyPool
{

    public List<StaticActTimeGroupBuyVo> _datapool;
    public Dictionary<int, StaticActTimeGroupBuyVo> _dataDic = new Dictionary<int, StaticActTimeGroupBuyVo>();

    public StaticActTimeGroupBuyPool()
    {
        
       _datapool = new List<StaticActTimeGroupBuyVo>();
    }
    
   
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            StaticActTimeGroupBuyVo vo = new StaticActTimeGroupBuyVo(lineArray[i]);
            _datapool.Add(vo);
            _dataDic.Add(vo.id,vo);
        }
    }

    public StaticActTimeGroupBuyVo GetStaticDataVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }

    /// <summary>
    /// 根据现在的人数获取等级 ，最大值会是_datapool.Count
    /// </summary>
    public int GetStaticIdFromNumVo(int num)
    {
        // Returns the first position p whose row p-1 has num above the count, and the last row's
        // num is never compared. With nums 10, 20 and 30, a count of 5 gives 1, 15 gives 2, and 25
        // or 40 give 3. An empty pool gives 1.
        int lastnum = 1;
        for (; lastnum < _datapool.Count; lastnum++)
        {
            if (num < _datapool[lastnum-1].num)
                return lastnum;
        }
        
        return lastnum;
    }
    
    
 
}
