/*
 * Time-limited exchange rows, loaded into a list and an id dictionary. GetStaticDataVo answers id
 * lookups and returns null for any id absent from the loaded data.
 */
using System.Collections.Generic;
using UnityEngine;


public class StaticActTimeExchangePool
{

    public List<StaticActTimeExchangeVo> _datapool;
    public Dictionary<int, StaticActTimeExchangeVo> _dataDic = new Dictionary<int, StaticActTimeExchangeVo>();

    public StaticActTimeExchangePool()
    {
        
       _datapool = new List<StaticActTimeExchangeVo>();
    }
    
   
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            StaticActTimeExchangeVo vo = new StaticActTimeExchangeVo(lineArray[i]);
            _datapool.Add(vo);
            // A second row with the same id makes this Add throw.
            _dataDic.Add(vo.id,vo);
        }
    }

    public StaticActTimeExchangeVo GetStaticDataVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }
}
