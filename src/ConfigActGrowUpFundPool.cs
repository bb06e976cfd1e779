/*
 * Holds parsed grow-up fund config rows two ways: in load order in a list and keyed by id in a
 * dictionary. AddData fills both, and the getters read from them.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigActGrowUpFundPool
{
  public List<CfgActGrowUpFundVo> _datapool;
  public Dictionary<int, CfgActGrowUpFundVo> _dataDic = new Dictionary<int, CfgActGrowUpFundVo>();

  /** 构造函数  初始化数据  */
  public ConfigActGrowUpFundPool()
  {
    _datapool = new List<CfgActGrowUpFundVo>();
  }

  /** 批量加载数据  */
  public void AddData(List<string[]> lineArray)
  {
    for(int i=0;i<lineArray.Count;i++)
    {
      CfgActGrowUpFundVo vo = new CfgActGrowUpFundVo(lineArray[i]);
      _datapool.Add(vo);
      // A repeated id makes Add throw after the row is already in the list, and the rest of the
      // batch is then not read.
      _dataDic.Add(vo.id, vo);
            
    }
  }

  /** 单个获取数据 */
  public CfgActGrowUpFundVo GetStaticDataVo(int id)
  {
    if(!_dataDic.ContainsKey(id))
      return null;
    return _dataDic[id];
  }

  /** 获取list */
  public List<CfgActGrowUpFundVo> GetList()
  {
    return _datapool;
  }

}
