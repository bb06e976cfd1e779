/*
 * Loads guild store rows into a list and a dictionary keyed by id cast to int, and looks rows up
 * by id.
 */
using System.Collections.Generic;

public class Config_Guild_Store
{
  public List<Cfg_Guild_Store> _datapool;
  public Dictionary<int, Cfg_Guild_Store> _dataDic = new Dictionary<int, Cfg_Guild_Store>();
  public Config_Guild_Store()
  {
    this._datapool = new List<Cfg_Guild_Store>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int i = 0; i < lineArray.Count; i++)
    {
      Cfg_Guild_Store item = new Cfg_Guild_Store(lineArray[i]);
      this._datapool.Add(item);
      this._dataDic.Add((int) item.id, item);
    }
  }
  public Cfg_Guild_Store GetDataByID(int id)
  {
    // The key is checked first, so an unknown id gives null rather than KeyNotFoundException.
    return !this._dataDic.ContainsKey(id) ? null : this._dataDic[id];
  }
}
