/*
 * Loads final carnival config rows and keeps each in a list and in an id-keyed dictionary filled
 * in the same loop. Both stay in step as long as ids are unique.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigCarnivalActivityPool_final
{
    public List<CfgActCarnivalVo_final> _datapool;
    public Dictionary<int, CfgActCarnivalVo_final> _dataDic = new Dictionary<int, CfgActCarnivalVo_final>();
    /** 构造函数  初始化数据  */
    public ConfigCarnivalActivityPool_final()
    {
        _datapool = new List<CfgActCarnivalVo_final>();
    }
    /** 批量加载数据  */
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++)
        {
            CfgActCarnivalVo_final vo = new CfgActCarnivalVo_final(lineArray[i]);
            _datapool.Add(vo);
            _dataDic.Add(vo.id, vo);

        }
    }
    /** 单个获取数据 */
    public CfgActCarnivalVo_final GetStaticDataVo(int id)
    {
        // A missing id returns null. ContainsKey is checked first, so the indexer below never
        // throws.
        if (!_dataDic.ContainsKey(id))
            return null;
        return _dataDic[id];
    }
}
