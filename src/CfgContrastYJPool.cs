/*
 * Builds a CfgContrastYJVo for each row in file order and finds one by bundle name with a linear
 * scan.
 */
using System;
using System.Collections.Generic;

public class CfgContrastYJPool
{
  private List<CfgContrastYJVo> _datapool;
  public CfgContrastYJPool()
  {
    this._datapool = new List<CfgContrastYJVo>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int index = 0; index < lineArray.Count; ++index)
    {
      CfgContrastYJVo cfgContrastYjVo = new CfgContrastYJVo(lineArray[index]);
      this._datapool.Add(cfgContrastYjVo);
    }
  }
  public CfgContrastYJVo CfgContrastYJVoByBundleName(string bundle_name)
  {
    // Returns the first match in load order, or null when no row has that name.
    return this._datapool.Find(t => t.bundle_name == bundle_name);
  }
}
