using System.Collections.Generic;

/// <summary>
/// Single effect rows (cfg_single_fx).
/// The client reads no cell of it yet, so the rows are kept as they are.
/// </summary>
public class ConfigSingleFxPoolV2
{
	public List<string[]> _datapool;

	public ConfigSingleFxPoolV2()
	{
		_datapool = new List<string[]>();
	}

	public void AddData(List<string[]> lineArray)
	{
		_datapool.AddRange(lineArray);
	}
}
