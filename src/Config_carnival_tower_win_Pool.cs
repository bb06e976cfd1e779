/*
 * Loads carnival tower win rows into a list and a dictionary keyed by id cast to int, and looks
 * rows up by id.
 */
using System.Collections.Generic;

public class Config_carnival_tower_win_Pool
{
  public List<Cfg_carnival_tower_win_Vo> _datapool;
  public Dictionary<int, Cfg_carnival_tower_win_Vo> _dataDic = new Dictionary<int, Cfg_carnival_tower_win_Vo>();
  public Config_carnival_tower_win_Pool()
  {
    this._datapool = new List<Cfg_carnival_tower_win_Vo>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int i = 0; i < lineArray.Count; i++)
    {
      Cfg_carnival_tower_win_Vo item = new Cfg_carnival_tower_win_Vo(lineArray[i]);
      this._datapool.Add(item);
      // A repeated id makes Dictionary.Add throw ArgumentException after the row is already in the
      // list.
      this._dataDic.Add((int)item.id, item);
    }
  }
  public Cfg_carnival_tower_win_Vo GetStaticDataVoById(int id)
  {
    // Returns null for an id with no row.
    return !this._dataDic.ContainsKey(id) ? null : this._dataDic[id];
  }
}
