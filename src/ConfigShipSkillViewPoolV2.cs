using System.Collections.Generic;

/// <summary>
/// Ship skill view rows (cfg_shipskill_view).
/// The client reads no cell of it yet, so the rows are kept as they are.
/// </summary>
public class ConfigShipSkillViewPoolV2
{
	public List<string[]> _datapool;

	public ConfigShipSkillViewPoolV2()
	{
		_datapool = new List<string[]>();
	}

	public void AddData(List<string[]> lineArray)
	{
		_datapool.AddRange(lineArray);
	}
}
