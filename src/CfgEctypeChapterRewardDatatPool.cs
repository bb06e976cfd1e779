/*
 * Appends one chapter-reward entry per parsed row to the public configs list, in row order, with
 * no id index or lookup.
 */
using System.Collections.Generic;

public class CfgEctypeChapterRewardDatatPool
{
	public List<CfgEctypeChapterRewardVo> configs = new List<CfgEctypeChapterRewardVo>();

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgEctypeChapterRewardVo configVo = new CfgEctypeChapterRewardVo(lineArray[i]);
			configs.Add(configVo);
		}
	}
}
