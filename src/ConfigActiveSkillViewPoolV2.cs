using System.Collections.Generic;

/// <summary>
/// Active skill view rows (cfg_active_skill_view).
/// The client reads no cell of it yet, so the rows are kept as they are.
/// </summary>
public class ConfigActiveSkillViewPoolV2
{
	public List<string[]> _datapool;

	public ConfigActiveSkillViewPoolV2()
	{
		_datapool = new List<string[]>();
	}

	public void AddData(List<string[]> lineArray)
	{
		_datapool.AddRange(lineArray);
	}
}
