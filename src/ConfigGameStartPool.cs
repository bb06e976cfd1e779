/*
 * Loads game start rows into a load-order list and an id-keyed dictionary, and looks rows up by
 * id.
 */
using System.Collections.Generic;

public class ConfigGameStartPool
{
  private List<CfgGameStartVo> _datapool;
  public Dictionary<int, CfgGameStartVo> _dataDic = new Dictionary<int, CfgGameStartVo>();
  public ConfigGameStartPool()
  {
    this._datapool = new List<CfgGameStartVo>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int i = 0; i < lineArray.Count; i++)
    {
      CfgGameStartVo item = new CfgGameStartVo(lineArray[i]);
      this._datapool.Add(item);
      // A repeated id makes Dictionary.Add throw after the row has already gone into the list.
      this._dataDic.Add(item.id, item);
    }
  }
  public CfgGameStartVo GetGameStartVo(int id)
  {
    // Returns null for an unknown id instead of throwing.
    return !this._dataDic.ContainsKey(id) ? null : this._dataDic[id];
  }
}
