/*
 * Recharge gift activity rows, held both in file order and by id. GetStaticDataVo performs the id
 * lookup and returns null for ids never loaded.
 */
using System.Collections.Generic;
using UnityEngine;


public class StaticActRechargeGiftPool
{

    public List<StaticActRechargeGiftVo> _datapool;
    public Dictionary<int, StaticActRechargeGiftVo> _dataDic = new Dictionary<int,StaticActRechargeGiftVo>();

    public StaticActRechargeGiftPool()
    {
        
       _datapool = new List<StaticActRechargeGiftVo>();
    }
    
  
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            StaticActRechargeGiftVo vo = new StaticActRechargeGiftVo(lineArray[i]);
            _datapool.Add(vo);
            // Add rejects a repeated id with an exception, after the row has reached the list.
            _dataDic.Add(vo.id,vo);
        }
    }

    public StaticActRechargeGiftVo GetStaticDataVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }
 
    
 
}
