/*
 * Loads recharge code rows into a list and finds one by matching both recharge_id and
 * recharge_type.
 */
using System;
using System.Collections.Generic;

public class ConfigRechargeCodePool
{
  private List<CfgRechargeCodeVo> _datapool;
  public ConfigRechargeCodePool()
  {
    this._datapool = new List<CfgRechargeCodeVo>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int index = 0; index < lineArray.Count; ++index)
    {
      CfgRechargeCodeVo rechargeCodeVo = new CfgRechargeCodeVo(lineArray[index]);
      this._datapool.Add(rechargeCodeVo);
    }
  }
  public CfgRechargeCodeVo GetCfgRechargeCodeVo(int recharge_id, int recharge_type)
  {
    return this._datapool.Find(t =>
    {
      // The type is compared only when the id matches; the first row in load order that meets both
      // wins, and null comes back when none does.
      if (t.recharge_id == recharge_id)
        return t.recharge_type == recharge_type;
      return false;
    });
  }
}
