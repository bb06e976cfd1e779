/*
 * Appends one event-chapter entry per parsed row to the public configs list in row order, with no
 * lookup.
 */
using System.Collections.Generic;

public class StaticCfgEventChapterVoDataPool
{
	public List<CfgEventChapterVo> configs = new List<CfgEventChapterVo>();

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgEventChapterVo configVo = new CfgEventChapterVo(lineArray[i]);
			configs.Add(configVo);
		}
	}
}
