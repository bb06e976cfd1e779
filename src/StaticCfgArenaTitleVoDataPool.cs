/*
 * Appends arena-title entries from parsed rows to a public list and finds one by title id.
 */
using System.Collections.Generic;

public class StaticCfgArenaTitleVoDataPool
{
	public List<CfgArenaTitleVo> configs = new List<CfgArenaTitleVo>();

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgArenaTitleVo configVo = new CfgArenaTitleVo(lineArray[i]);
			configs.Add(configVo);
		}
	}

	public CfgArenaTitleVo curTitleReward(int title)
	{
		// Linear search; returns the first entry with this id, or null.
		return configs.Find(t=>t.id == title);
	}
}
