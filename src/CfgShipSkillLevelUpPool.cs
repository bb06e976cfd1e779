/*
 * Loads ship skill level-up rows into a list kept in load order and into a dictionary keyed by id,
 * then serves lookups by id or by level.
 */
using System;
using System.Collections.Generic;

public class CfgShipSkillLevelUpPool
{
  private List<CfgShipSkillLevelUpVo> _datapool;
  public Dictionary<int, CfgShipSkillLevelUpVo> _dataDic = new Dictionary<int, CfgShipSkillLevelUpVo>();
  public CfgShipSkillLevelUpPool()
  {
    this._datapool = new List<CfgShipSkillLevelUpVo>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int i = 0; i < lineArray.Count; i++)
    {
      CfgShipSkillLevelUpVo item = new CfgShipSkillLevelUpVo(lineArray[i]);
      this._datapool.Add(item);
      // Dictionary.Add throws ArgumentException on a repeated id after the row is already in the
      // list.
      this._dataDic.Add(item.id, item);
    }
  }
  public CfgShipSkillLevelUpVo GetShipSkillLevelUpVoById(int id)
  {
    return !this._dataDic.ContainsKey(id) ? null : this._dataDic[id];
  }
  public CfgShipSkillLevelUpVo GetShipSkillLevelUpVoByLevel(int level)
  {
    // Linear scan that returns the first row with that level, or null.
    return this._datapool.Find(p => p.level == level);
  }
  public List<CfgShipSkillLevelUpVo> getAllVo()
  {
    return this._datapool;
  }
}
