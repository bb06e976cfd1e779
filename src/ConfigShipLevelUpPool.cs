/*
 * Collects ship level-up entries, one per parsed row, in the public _dataPool list; each call
 * appends.
 */
using System.Collections.Generic;

public class ConfigShipLevelUpPool {
	public List<CfgShipLevelupVo> _dataPool;
	
	public ConfigShipLevelUpPool()
	{
		_dataPool = new List<CfgShipLevelupVo>();
	}
	
	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgShipLevelupVo shipLvUp = new CfgShipLevelupVo(lineArray[i]);
			_dataPool.Add(shipLvUp);

		}
	}
}
