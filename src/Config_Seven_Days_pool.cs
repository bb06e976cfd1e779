/*
 * Loads seven-day rows into a list and an id-keyed dictionary, and looks rows up by id through the
 * dictionary.
 */
using System.Collections.Generic;

public class Config_Seven_Days_pool
{
  public List<Cfg_Seven_Days> _datapool;
  public Dictionary<int, Cfg_Seven_Days> _dataDic = new Dictionary<int, Cfg_Seven_Days>();
  public Config_Seven_Days_pool()
  {
    this._datapool = new List<Cfg_Seven_Days>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int i = 0; i < lineArray.Count; i++)
    {
      Cfg_Seven_Days item = new Cfg_Seven_Days(lineArray[i]);
      this._datapool.Add(item);
      this._dataDic.Add(item.id, item);
    }
  }
  public Cfg_Seven_Days GetStateDataVoById(int id)
  {
    // The key is checked first, so an unknown id gives null rather than KeyNotFoundException.
    return !this._dataDic.ContainsKey(id) ? null : this._dataDic[id];
  }
}
