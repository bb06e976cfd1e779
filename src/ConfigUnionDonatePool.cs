/*
 * Union donation rows, kept in load order in _datapool and by id in _dataDic. GetStaticDataVo
 * returns the row for an id, or null.
 */
using System.Collections.Generic;
using UnityEngine;


public class ConfigUnionDonatePool
{

    public List<CfgUnionDonateVo> _datapool;
    public Dictionary<int, CfgUnionDonateVo> _dataDic = new Dictionary<int, CfgUnionDonateVo>();

    public ConfigUnionDonatePool()
    {
        
       _datapool = new List<CfgUnionDonateVo>();
    }
    
   
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            CfgUnionDonateVo vo = new CfgUnionDonateVo(lineArray[i]);
            _datapool.Add(vo);
            // A repeated id makes Add throw, leaving that row already appended to the list.
            _dataDic.Add(vo.id,vo);
        }
    }

    public CfgUnionDonateVo GetStaticDataVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }
}
