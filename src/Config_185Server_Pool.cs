/*
 * Loads server rows into a public list and finds one by game_server_id.
 */
using System;
using System.Collections.Generic;

public class Config_185Server_Pool
{
  public List<Cfg_185_Server> _datapool;
  public Config_185Server_Pool()
  {
    this._datapool = new List<Cfg_185_Server>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int index = 0; index < lineArray.Count; ++index)
    {
      Cfg_185_Server cfg185Server = new Cfg_185_Server(lineArray[index]);
      this._datapool.Add(cfg185Server);
    }
  }
  public Cfg_185_Server GetStateDataVoById(int gameServerId)
  {
    // Linear scan that returns the first row in load order with that id, or null when none
    // matches.
    return this._datapool.Find(box => box.game_server_id == gameServerId);
  }
}
