using System.Collections.Generic;

/// <summary>
/// Loads refactoring attribute rows into a list and a dictionary keyed by id, and looks rows up by
/// id.
/// </summary>
public class Config_Refactoring_Attribute_Pool
{
  public List<Cfg_Refactoring_Attribute> _datapool;
  public Dictionary<int, Cfg_Refactoring_Attribute> _dataDic = new Dictionary<int, Cfg_Refactoring_Attribute>();
  public Config_Refactoring_Attribute_Pool()
  {
    this._datapool = new List<Cfg_Refactoring_Attribute>();
  }
  public void AddData(List<string[]> lineArray)
  {
    for (int i = 0; i < lineArray.Count; i++)
    {
      Cfg_Refactoring_Attribute item = new Cfg_Refactoring_Attribute(lineArray[i]);
      this._datapool.Add(item);
      // The id is cast to int for the key, and a repeated id throws ArgumentException after the
      // row is already in the list.
      this._dataDic.Add((int) item.id, item);
    }
  }
  public Cfg_Refactoring_Attribute GetCfgRefactoringAttributeVo(int id)
  {
    // Returns null for an id with no row.
    return !this._dataDic.ContainsKey(id) ? null : this._dataDic[id];
  }
}
