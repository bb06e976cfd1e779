using System.Collections.Generic;

/// <summary>
/// Invoker full-screen effect rows (cfg_invoker_single_fx).
/// The client reads no cell of it yet, so the rows are kept as they are.
/// </summary>
public class ConfigInvokerSingleFxPoolV2
{
	public List<string[]> _datapool;

	public ConfigInvokerSingleFxPoolV2()
	{
		_datapool = new List<string[]>();
	}

	public void AddData(List<string[]> lineArray)
	{
		_datapool.AddRange(lineArray);
	}
}
