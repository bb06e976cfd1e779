using System.Collections.Generic;

/// <summary>
/// Hidden soul skill page rows (cfg_soul_skill_hide).
/// The client reads no cell of it yet, so the rows are kept as they are.
/// </summary>
public class Config_Soul_Skill_Hide_Pool
{
	public List<string[]> _datapool;

	public Config_Soul_Skill_Hide_Pool()
	{
		_datapool = new List<string[]>();
	}

	public void AddData(List<string[]> lineArray)
	{
		_datapool.AddRange(lineArray);
	}
}
