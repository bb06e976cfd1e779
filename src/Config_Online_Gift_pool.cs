/*
 * Loads online gift rows into a list and an id-keyed dictionary, and looks rows up by id through
 * the dictionary.
 */
using System.Collections.Generic;

public class Config_Online_Gift_pool
{
  public List<Cfg_Online_Gift> _datapool;
  public Dictionary<int, Cfg_Online_Gift> _dataDic = new Dictionary<int, Cfg_Online_Gift>();
  public Config_Online_Gift_pool()
  {
    this._datapool = new List<Cfg_Online_Gift>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int i = 0; i < lineArray.Count; i++)
    {
      Cfg_Online_Gift item = new Cfg_Online_Gift(lineArray[i]);
      this._datapool.Add(item);
      // A repeated id makes Dictionary.Add throw ArgumentException and stops the load at that row.
      this._dataDic.Add(item.id, item);
    }
  }
  public Cfg_Online_Gift GetStateDataVoById(int id)
  {
    return !this._dataDic.ContainsKey(id) ? null : this._dataDic[id];
  }
}
