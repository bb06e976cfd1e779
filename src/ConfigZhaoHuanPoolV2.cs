using System.Collections.Generic;

/// <summary>
/// Summon talk rows (zhaohuan).
/// The client reads no cell of it yet, so the rows are kept as they are.
/// </summary>
public class ConfigZhaoHuanPoolV2
{
	public List<string[]> _datapool;

	public ConfigZhaoHuanPoolV2()
	{
		_datapool = new List<string[]>();
	}

	public void AddData(List<string[]> lineArray)
	{
		_datapool.AddRange(lineArray);
	}
}
