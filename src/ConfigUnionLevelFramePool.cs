/*
 * Union level frame rows, indexed by id. GetStaticDataVoByLevel also picks the row whose level
 * bracket covers a given union level.
 */
using System.Collections.Generic;
using UnityEngine;


public class ConfigUnionLevelFramePool
{

    public List<CfgUnionLevelFrameVo> _datapool;
    public Dictionary<int, CfgUnionLevelFrameVo> _dataDic = new Dictionary<int, CfgUnionLevelFrameVo>();

    public ConfigUnionLevelFramePool()
    {
        
       _datapool = new List<CfgUnionLevelFrameVo>();
    }
    
   
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            CfgUnionLevelFrameVo vo = new CfgUnionLevelFrameVo(lineArray[i]);
            _datapool.Add(vo);
            _dataDic.Add(vo.id,vo);
        }
    }

    public CfgUnionLevelFrameVo GetStaticDataVo(int id)
    {
        if(_dataDic.ContainsKey(id)==false)
            return null;
        return _dataDic[id];
    }

    /// <summary>
    /// Level 1 is matched exactly and gives null if no such row exists. For any other level, rows
    /// are scanned in load order and the row before the first one whose level exceeds the argument
    /// is returned. With levels 1, 5 and 10, level 7 gives the level-5 row and level 12 gives the
    /// last row, which relies on rows being loaded in ascending level.
    /// </summary>
    public CfgUnionLevelFrameVo GetStaticDataVoByLevel(int level)
    {
        if (level == 1) return _datapool.Find(t => t.level == level);
        for (int i = 0; i < _datapool.Count; i++)
        {
            if (_datapool[i].level > level) return _datapool[i - 1];
        }
        return _datapool[_datapool.Count - 1];
    }
}
