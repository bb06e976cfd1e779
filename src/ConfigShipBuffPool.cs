/*
 * Parses each row into a cfg_ship_buff and stores it under its id; Dictionary.Add throws on a
 * repeated id, which stops the load part way.
 */
using System.Collections.Generic;

/// <summary>
/// Ship buffs, indexed by id.
/// </summary>
public class ConfigShipBuffPool
{
	public Dictionary<int, cfg_ship_buff> _datapool;

	public ConfigShipBuffPool()
	{
		_datapool = new Dictionary<int, cfg_ship_buff>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			cfg_ship_buff configVo = new cfg_ship_buff(lineArray[i]);
			_datapool.Add(configVo.id, configVo);
		}
	}
}
