/*
 * Loads suit property rows into a list and finds the row for a given suit and number of parts.
 */
using System;
using System.Collections.Generic;

public class Config_Suit_Equip_Pro_pool
{
  public List<Cfg_Suit_Equip_Pro> _datapool;
  public Config_Suit_Equip_Pro_pool()
  {
    this._datapool = new List<Cfg_Suit_Equip_Pro>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int index = 0; index < lineArray.Count; ++index)
    {
      Cfg_Suit_Equip_Pro cfgSuitEquipPro = new Cfg_Suit_Equip_Pro(lineArray[index]);
      this._datapool.Add(cfgSuitEquipPro);
    }
  }
  public Cfg_Suit_Equip_Pro GetStateDataVoById(int suitId, int suitNum)
  {
    return this._datapool.Find(p =>
    {
      // parts_num is compared only after suit_id matches; the first row that meets both is
      // returned, or null when that part count has no row.
      if ((int) p.suit_id == suitId)
        return (int) p.parts_num == suitNum;
      return false;
    });
  }
}
