using System.Collections.Generic;

/// <summary>
/// Buff view rows (cfg_buff_view).
/// The client reads no cell of it yet, so the rows are kept as they are.
/// </summary>
public class ConfigBuffViewPoolV2
{
	public List<string[]> _datapool;

	public ConfigBuffViewPoolV2()
	{
		_datapool = new List<string[]>();
	}

	public void AddData(List<string[]> lineArray)
	{
		_datapool.AddRange(lineArray);
	}
}
