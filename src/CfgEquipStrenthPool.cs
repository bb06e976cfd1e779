/*
 * Loads equipment strengthening rows and indexes them for lookup by type, quality and
 * strengthening level. AddData parses each string array into a CfgEquipStrenthVo, appends it to
 * the flat list and files it into the nested dictionary. GetEquipStrenthVo walks that dictionary
 * and returns null as soon as any key is missing.
 */
using System.Collections.Generic;
using UnityEngine;

public class CfgEquipStrenthPool
{
    public List<CfgEquipStrenthVo> _datapool;
    public Dictionary<int,CfgEquipStrenthVo> _dataDic = new Dictionary<int, CfgEquipStrenthVo>();

    /// <summary>
    /// Nested index keyed by vo.type, then vo.quality, then vo.strenthLv, so each type, quality and
    /// level triple holds exactly one row.
    /// </summary>
    private Dictionary<int,Dictionary<int,Dictionary<int,CfgEquipStrenthVo>>> classifyDicType = new Dictionary<int, Dictionary<int, Dictionary<int, CfgEquipStrenthVo>>>();
    
    
    public CfgEquipStrenthPool()
    {
       _datapool = new List<CfgEquipStrenthVo>();
    }
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            CfgEquipStrenthVo vo = new CfgEquipStrenthVo(lineArray[i]);
            _datapool.Add(vo);
            AddClassifyPool(vo);
        }
    }

    /// <summary>
    /// Creates the quality and level dictionaries the first time a type or quality appears. The
    /// final Add throws if a type, quality and level triple repeats, whether within one call or
    /// across calls.
    /// </summary>
    private void AddClassifyPool(CfgEquipStrenthVo vo)
    {
        if (!classifyDicType.ContainsKey(vo.type))
        {
            Dictionary<int, Dictionary<int, CfgEquipStrenthVo>> qualityDic =
                new Dictionary<int, Dictionary<int, CfgEquipStrenthVo>>();
            classifyDicType.Add(vo.type, qualityDic);
            Dictionary<int, CfgEquipStrenthVo> levelDic = new Dictionary<int, CfgEquipStrenthVo>();
            qualityDic.Add(vo.quality,levelDic);
            levelDic.Add(vo.strenthLv, vo);
        }
        else
        {
            Dictionary<int, Dictionary<int, CfgEquipStrenthVo>> qualityDic =
                classifyDicType[vo.type];
            if (!qualityDic.ContainsKey(vo.quality))
            {
                Dictionary<int, CfgEquipStrenthVo> levelDic = new Dictionary<int, CfgEquipStrenthVo>();
                qualityDic.Add(vo.quality,levelDic);
                levelDic.Add(vo.strenthLv, vo);
            }
            else
            {
                Dictionary<int, CfgEquipStrenthVo> levelDic = qualityDic[vo.quality];
                levelDic.Add(vo.strenthLv, vo);
            }
        }
    }

    /// <summary>
    /// Arguments come in as quality, type, level but are read type first, so GetEquipStrenthVo(3,
    /// 1, 10) reads classifyDicType[1][3][10].
    /// </summary>
    public CfgEquipStrenthVo GetEquipStrenthVo(int quality, int type,int level)
    {
        if(!classifyDicType.ContainsKey(type)) return null;
        if(!classifyDicType[type].ContainsKey(quality)) return null;
        if(!classifyDicType[type][quality].ContainsKey(level)) return null;
        return classifyDicType[type][quality][level];
    }

}
