/*
 * Loads final carnival rows into a list and an id-keyed dictionary; rows are found by id through
 * the dictionary or by exact score through a list scan.
 */
using System;
using System.Collections.Generic;

public class Config_carnival_final
{
  public List<Cfg_carnival_final> _datapool;
  public Dictionary<int, Cfg_carnival_final> _dataDic = new Dictionary<int, Cfg_carnival_final>();
  public Config_carnival_final()
  {
    this._datapool = new List<Cfg_carnival_final>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int i = 0; i < lineArray.Count; i++)
    {
      Cfg_carnival_final item = new Cfg_carnival_final(lineArray[i]);
      this._datapool.Add(item);
      this._dataDic.Add(item.id, item);
    }
  }
  public Cfg_carnival_final GetStaticDataVoById(int id)
  {
    return !this._dataDic.ContainsKey(id) ? null : this._dataDic[id];
  }
  public Cfg_carnival_final GetStaticDataVoByScore(int score)
  {
    // Only an exact score counts, so a score that falls between two rows' values returns null.
    return this._datapool.Find(p => p.score == score);
  }
}
