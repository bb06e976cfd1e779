using System.Collections.Generic;

/// <summary>
/// Buff rows (cfg_buff).
/// The client reads no cell of it yet, so the rows are kept as they are.
/// </summary>
public class ConfigBuffPoolV2
{
	public List<string[]> _datapool;

	public ConfigBuffPoolV2()
	{
		_datapool = new List<string[]>();
	}

	public void AddData(List<string[]> lineArray)
	{
		_datapool.AddRange(lineArray);
	}
}
