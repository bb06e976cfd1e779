/*
 * Appends one tower-event entry per parsed row to the public configs list in row order, with no
 * lookup.
 */
using System.Collections.Generic;

public class StatcCfgTowerEventVoDataPool
{
	public List<CfgTowerEventVo> configs = new List<CfgTowerEventVo>();

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgTowerEventVo configVo = new CfgTowerEventVo(lineArray[i]);
			configs.Add(configVo);
		}
	}
}
