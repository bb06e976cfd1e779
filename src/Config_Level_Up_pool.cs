/*
 * Loads level-up rows into a list and an id-keyed dictionary, and looks rows up by id through the
 * dictionary.
 */
using System.Collections.Generic;

public class Config_Level_Up_pool
{
  public List<Cfg_Level_Up> _datapool;
  public Dictionary<int, Cfg_Level_Up> _dataDic = new Dictionary<int, Cfg_Level_Up>();
  public Config_Level_Up_pool()
  {
    this._datapool = new List<Cfg_Level_Up>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int i = 0; i < lineArray.Count; i++)
    {
      Cfg_Level_Up item = new Cfg_Level_Up(lineArray[i]);
      this._datapool.Add(item);
      this._dataDic.Add(item.id, item);
    }
  }
  public Cfg_Level_Up GetStateDataVoById(int id)
  {
    // The key is checked first, so an unknown id gives null rather than KeyNotFoundException.
    return !this._dataDic.ContainsKey(id) ? null : this._dataDic[id];
  }
}
