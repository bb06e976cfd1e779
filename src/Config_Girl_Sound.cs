/*
 * Loads girl sound rows into a list and finds one by the pair of girl_id and pos.
 */
using System;
using System.Collections.Generic;

public class Config_Girl_Sound
{
  public List<Cfg_Girl_Sound> _datapool;
  public Config_Girl_Sound()
  {
    this._datapool = new List<Cfg_Girl_Sound>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int index = 0; index < lineArray.Count; ++index)
    {
      Cfg_Girl_Sound cfgGirlSound = new Cfg_Girl_Sound(lineArray[index]);
      this._datapool.Add(cfgGirlSound);
    }
  }
  public Cfg_Girl_Sound GetVoByGirlIdAndPos(int girlId, int pos)
  {
    // Both fields must match; the first such row in load order is returned, or null when there is
    // none.
    return this._datapool.Find(t => t.girl_id == girlId && t.pos == pos);
  }
}
