/*
 * Keeps ectype plot entries only in an id dictionary, so row order is not kept;
 * GetConfigEctypePlotVo returns null for an id never loaded.
 */
using System.Collections.Generic;

public class ConfigEctypePlotPool
{
	public Dictionary<int, ConfigEctypePlotVo> _dataDic = new Dictionary<int, ConfigEctypePlotVo>();

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			ConfigEctypePlotVo configVo = new ConfigEctypePlotVo(lineArray[i]);
			// A duplicate id throws and stops the load.
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public ConfigEctypePlotVo GetConfigEctypePlotVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
