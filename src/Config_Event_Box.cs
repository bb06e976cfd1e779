/*
 * Loads event box rows into a list and returns every box that belongs to one event.
 */
using System;
using System.Collections.Generic;

public class Config_Event_Box
{
  public List<Cfg_Event_Box> _datapool;
  public Config_Event_Box()
  {
    this._datapool = new List<Cfg_Event_Box>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int index = 0; index < lineArray.Count; ++index)
    {
      Cfg_Event_Box cfgEventBox = new Cfg_Event_Box(lineArray[index]);
      this._datapool.Add(cfgEventBox);
    }
  }
  public List<Cfg_Event_Box> GetBoxsInfoByEventId(int event_id)
  {
    // FindAll returns a new list in load order, empty rather than null when no box matches;
    // event_id is cast to int before the comparison.
    return this._datapool.FindAll(box => (int) box.event_id == event_id);
  }
}
