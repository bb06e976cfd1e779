/*
 * Loads language version rows into a list and an id-keyed dictionary; lookups by id use the
 * dictionary, and lookups by type scan the list.
 */
using System;
using System.Collections.Generic;

public class ConfigLanguageVesionPool
{
  private List<CfgLanguageVesionVo> _datapool;
  public Dictionary<int, CfgLanguageVesionVo> _dataDic = new Dictionary<int, CfgLanguageVesionVo>();
  public ConfigLanguageVesionPool()
  {
    this._datapool = new List<CfgLanguageVesionVo>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int i = 0; i < lineArray.Count; i++)
    {
      CfgLanguageVesionVo item = new CfgLanguageVesionVo(lineArray[i]);
      this._datapool.Add(item);
      // A repeated id makes Dictionary.Add throw, which stops the load partway through.
      this._dataDic.Add(item.id, item);
    }
  }
  public CfgLanguageVesionVo GetLanguageVesionVo(int id)
  {
    return !this._dataDic.ContainsKey(id) ? null : this._dataDic[id];
  }
  internal CfgLanguageVesionVo GetLanguageVesionVoByType(int typeId)
  {
    // Returns the first row of that type in load order, or null; it can be called only inside the
    // assembly.
    return this._datapool.Find(p => p.type == typeId);
  }
}
