using System.Collections.Generic;

/// <summary>
/// Full-screen single effect rows (cfg_all_single_fx).
/// The client reads no cell of it yet, so the rows are kept as they are.
/// </summary>
public class ConfigAllSingleFxPoolV2
{
	public List<string[]> _datapool;

	public ConfigAllSingleFxPoolV2()
	{
		_datapool = new List<string[]>();
	}

	public void AddData(List<string[]> lineArray)
	{
		_datapool.AddRange(lineArray);
	}
}
