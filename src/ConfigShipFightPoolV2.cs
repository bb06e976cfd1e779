/*
 * Appends one cfg_ship_fight entry per parsed row to a public list, keeping row order; there is no
 * lookup.
 */
using System.Collections.Generic;

public class ConfigShipFightPoolV2
{
	public List<cfg_ship_fight> _datapool;

	public ConfigShipFightPoolV2 ()
	{
		_datapool = new List<cfg_ship_fight>();
	}
	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			cfg_ship_fight configVo = new cfg_ship_fight(lineArray[i]);
			_datapool.Add(configVo);
		}
	}
}
