/*
 * Loads strengthening rows into a list and an id-keyed dictionary, and maps a level to a row id
 * before the dictionary lookup.
 */
using System.Collections.Generic;

public class CfgStrengtheningPool
{
  private List<CfgStrengtheningVo> _datapool;
  public Dictionary<int, CfgStrengtheningVo> _dataDic = new Dictionary<int, CfgStrengtheningVo>();
  public CfgStrengtheningPool()
  {
    this._datapool = new List<CfgStrengtheningVo>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int i = 0; i < lineArray.Count; i++)
    {
      CfgStrengtheningVo item = new CfgStrengtheningVo(lineArray[i]);
      this._datapool.Add(item);
      this._dataDic.Add(item.id, item);
    }
  }
  public CfgStrengtheningVo GetCfgStrengtheningVoByLevel(int level)
  {
    // Levels below the row count map to level + 1, and others keep their value: with 10 rows,
    // level 3 reads id 4 and level 10 reads id 10.
    int key = level < this._datapool.Count ? level + 1 : level;
    return !this._dataDic.ContainsKey(key) ? null : this._dataDic[key];
  }
}
