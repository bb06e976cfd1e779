/*
 * Loads suit rows into a list and finds the suit that an equipment id belongs to.
 */
using System.Collections.Generic;

public class Config_Suit_Equip_pool
{
  public List<Cfg_Suit_Equip> _datapool;
  public Config_Suit_Equip_pool()
  {
    this._datapool = new List<Cfg_Suit_Equip>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int index = 0; index < lineArray.Count; ++index)
    {
      Cfg_Suit_Equip cfgSuitEquip = new Cfg_Suit_Equip(lineArray[index]);
      this._datapool.Add(cfgSuitEquip);
    }
  }
  public Cfg_Suit_Equip GetStateDataVoById(int equipId)
  {
    foreach (Cfg_Suit_Equip cfgSuitEquip in this._datapool)
    {
      // An id matches when it equals the suit's own id or any of part1Id to part6Id, and the first
      // such suit in load order wins, e.g. an id listed as part3Id in two suits returns the
      // earlier suit.
      if ((int) cfgSuitEquip.id == equipId || (int) cfgSuitEquip.part1Id == equipId || ((int) cfgSuitEquip.part2Id == equipId || (int) cfgSuitEquip.part3Id == equipId) || ((int) cfgSuitEquip.part4Id == equipId || (int) cfgSuitEquip.part5Id == equipId || (int) cfgSuitEquip.part6Id == equipId))
        return cfgSuitEquip;
    }
    // Reached only when no suit refers to the id.
    return null;
  }
}
