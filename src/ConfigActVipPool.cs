/*
 * Keeps VIP activity config rows in a list and an id dictionary, filled together by AddData. Rows
 * can be looked up by id, by vip value, or read as the whole list.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigActVipPool
{
  public List<CfgActVipVo> _datapool;
  public Dictionary<int, CfgActVipVo> _dataDic = new Dictionary<int, CfgActVipVo>();

  /** 构造函数  初始化数据  */
  public ConfigActVipPool()
  {
    _datapool = new List<CfgActVipVo>();
  }

  /** 批量加载数据  */
  public void AddData(List<string[]> lineArray)
  {
    for(int i=0;i<lineArray.Count;i++)
    {
      CfgActVipVo vo = new CfgActVipVo(lineArray[i]);
      _datapool.Add(vo);
      _dataDic.Add(vo.id, vo);
            
    }
  }

  /** 单个获取数据 */
  public CfgActVipVo GetStaticDataVo(int id)
  {
    if(!_dataDic.ContainsKey(id))
      return null;
    return _dataDic[id];
  }

  /** 获取vip信息 */
  public CfgActVipVo GetStaticDataVoByVip(int vip)
  {
    // Scans the list in load order and returns the first row whose vip matches, or null when none
    // does.
    return _datapool.Find(p => p.vip == vip);
  }

  /** 获取vipcfg的list */
  public List<CfgActVipVo> GetList()
  {
    return _datapool;
  }

}
