using System.Collections.Generic;

/// <summary>
/// Particle shot effect rows (cfg_lizi_fx).
/// The client reads no cell of it yet, so the rows are kept as they are.
/// </summary>
public class ConfigLiZiPaoFxPoolV2
{
	public List<string[]> _datapool;

	public ConfigLiZiPaoFxPoolV2()
	{
		_datapool = new List<string[]>();
	}

	public void AddData(List<string[]> lineArray)
	{
		_datapool.AddRange(lineArray);
	}
}
