using System.Collections.Generic;

/// <summary>
/// Buff effect rows (cfg_buff_fx).
/// The client reads no cell of it yet, so the rows are kept as they are.
/// </summary>
public class ConfigBuffFxPoolV2
{
	public List<string[]> _datapool;

	public ConfigBuffFxPoolV2()
	{
		_datapool = new List<string[]>();
	}

	public void AddData(List<string[]> lineArray)
	{
		_datapool.AddRange(lineArray);
	}
}
