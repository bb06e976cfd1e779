/*
 * Builds one ConfigBingZhongVo per row and appends it, so repeated AddData calls keep growing the
 * list; rows are not indexed by id.
 */
using System.Collections.Generic;

/// <summary>
/// Troop kinds in file order.
/// </summary>
public class ConfigBingZhongPool
{
	public List<ConfigBingZhongVo> _datapool;

	public ConfigBingZhongPool()
	{
		_datapool = new List<ConfigBingZhongVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			_datapool.Add(new ConfigBingZhongVo(lineArray[i]));
		}
	}
}
