/*
 * Union emblem rows, stored in load order and by id. GetStaticDataVo looks one up by id with null
 * on a miss, and GetList exposes the full ordered list.
 */
using System.Collections.Generic;
using UnityEngine;


public class ConfigUnionEmblemPool
{

    public List<CfgUnionEmblemVo> _datapool;
    public Dictionary<int, CfgUnionEmblemVo> _dataDic = new Dictionary<int, CfgUnionEmblemVo>();

    public ConfigUnionEmblemPool()
    {
        
       _datapool = new List<CfgUnionEmblemVo>();
    }
    
   
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            CfgUnionEmblemVo vo = new CfgUnionEmblemVo(lineArray[i]);
            _datapool.Add(vo);
            // Add throws if two rows share an id.
            _dataDic.Add(vo.id,vo);
        }
    }

    public CfgUnionEmblemVo GetStaticDataVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }

    /// <summary>
    /// Hands back the pool's own list, so changes made by callers are seen here.
    /// </summary>
    public List<CfgUnionEmblemVo> GetList()
    {
        return _datapool;
    }
}
