/*
 * Loads login reward rows into a list and an id-keyed dictionary, so a row can be found by day
 * through a list scan or by id through the dictionary.
 */
using System;
using System.Collections.Generic;

public class Config_Login_Reward_Pool
{
  public List<Cfg_Login_Reward> _datapool;
  public Dictionary<int, Cfg_Login_Reward> _dataDic = new Dictionary<int, Cfg_Login_Reward>();
  public Config_Login_Reward_Pool()
  {
    this._datapool = new List<Cfg_Login_Reward>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int i = 0; i < lineArray.Count; i++)
    {
      Cfg_Login_Reward item = new Cfg_Login_Reward(lineArray[i]);
      this._datapool.Add(item);
      this._dataDic.Add((int) item.id, item);
    }
  }
  public Cfg_Login_Reward GetLoginRewardVoByDay(int day)
  {
    // Returns the first row in load order whose day, cast to int, equals the argument, or null
    // when no row has that day.
    return this._datapool.Find(t => (int) t.day == day);
  }
  public Cfg_Login_Reward GetLoginRewardVoById(int id)
  {
    return !this._dataDic.ContainsKey(id) ? null : this._dataDic[id];
  }
}
