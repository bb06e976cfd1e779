/*
 * Loads carnival rows into a list and an id-keyed dictionary, passing a table count to each row's
 * constructor, and looks rows up by id.
 */
using System.Collections.Generic;

public class Config_Carnival_All_Pool
{
  public List<Cfg_Carnival_All> _datapool;
  public Dictionary<int, Cfg_Carnival_All> _dataDic = new Dictionary<int, Cfg_Carnival_All>();
  public Config_Carnival_All_Pool()
  {
    this._datapool = new List<Cfg_Carnival_All>();
  }
  /// <summary>
  /// tableNum defaults to 15 and is passed unchanged to every Cfg_Carnival_All built in this call.
  /// </summary>
  public void AddData(List<string[]> lineArray, int tableNum = 15)
  {
    for (int i = 0; i < lineArray.Count; i++)
    {
      Cfg_Carnival_All item = new Cfg_Carnival_All(lineArray[i], tableNum);
      this._datapool.Add(item);
      this._dataDic.Add(item.id, item);
    }
  }
  public Cfg_Carnival_All GetStaticDataVoById(int id)
  {
    return !this._dataDic.ContainsKey(id) ? null : this._dataDic[id];
  }
}
