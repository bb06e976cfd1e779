/*
 * Parses each row into a CfgNtowerVo and appends it, so repeated AddData calls keep adding rows
 * and never replace them.
 */
using System.Collections.Generic;

/// <summary>
/// Tower floors in file order.
/// </summary>
public class StaticCfgTowerVoDataPool
{
	public List<CfgNtowerVo> configs;

	public StaticCfgTowerVoDataPool()
	{
		configs = new List<CfgNtowerVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			configs.Add(new CfgNtowerVo(lineArray[i]));
		}
	}
}
