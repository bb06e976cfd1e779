using System.Collections.Generic;

/// <summary>
/// Dating level rows of the souls, in file order.
/// </summary>
public class CfgDataSoulopenPool
{
	private List<CfgDataOpentimeVo> _datapool;

	public CfgDataSoulopenPool()
	{
		_datapool = new List<CfgDataOpentimeVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			_datapool.Add(new CfgDataOpentimeVo(lineArray[i]));
		}
	}

	/// <summary>
	/// Returns the live list in file order.
	/// </summary>
	public List<CfgDataOpentimeVo> Getpool()
	{
		return _datapool;
	}
}
