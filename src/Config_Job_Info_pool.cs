/*
 * Loads job info rows into a list and an id-keyed dictionary, and looks rows up by id, returning
 * null when it is absent.
 */
using System.Collections.Generic;

public class Config_Job_Info_pool
{
  public List<Cfg_Job_Info> _datapool;
  public Dictionary<int, Cfg_Job_Info> _dataDic = new Dictionary<int, Cfg_Job_Info>();
  public Config_Job_Info_pool()
  {
    this._datapool = new List<Cfg_Job_Info>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int i = 0; i < lineArray.Count; i++)
    {
      Cfg_Job_Info item = new Cfg_Job_Info(lineArray[i]);
      this._datapool.Add(item);
      // A repeated id makes Dictionary.Add throw, leaving that row in the list but out of the
      // dictionary.
      this._dataDic.Add(item.id, item);
    }
  }
  public Cfg_Job_Info GetStateDataVoById(int id)
  {
    return !this._dataDic.ContainsKey(id) ? null : this._dataDic[id];
  }
}
