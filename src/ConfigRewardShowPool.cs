/*
 * Loads reward show rows into a list in file order, hands out that list, and finds a row by id
 * with a linear scan.
 */
using System;
using System.Collections.Generic;

public class ConfigRewardShowPool
{
  private List<CfgRewardShowVo> _datapool;
  public ConfigRewardShowPool()
  {
    this._datapool = new List<CfgRewardShowVo>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int index = 0; index < lineArray.Count; ++index)
    {
      CfgRewardShowVo cfgRewardShowVo = new CfgRewardShowVo(lineArray[index]);
      this._datapool.Add(cfgRewardShowVo);
    }
  }
  public List<CfgRewardShowVo> GetList()
  {
    // Returns the pool's own list, so changes callers make to it show up in later lookups.
    return this._datapool;
  }
  public CfgRewardShowVo GetLanguageVesionVo(int id)
  {
    return this._datapool.Find(p => p.id == id);
  }
}
