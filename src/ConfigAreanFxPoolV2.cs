using System.Collections.Generic;

/// <summary>
/// Area effect rows (cfg_area_fx).
/// The client reads no cell of it yet, so the rows are kept as they are.
/// </summary>
public class ConfigAreanFxPoolV2
{
	public List<string[]> _datapool;

	public ConfigAreanFxPoolV2()
	{
		_datapool = new List<string[]>();
	}

	public void AddData(List<string[]> lineArray)
	{
		_datapool.AddRange(lineArray);
	}
}
