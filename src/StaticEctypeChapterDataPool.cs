/*
 * Holds the chapter rows that AddData appends, and scans the whole list each time the lowest or
 * highest id is read.
 */
using System.Collections.Generic;

/// <summary>
/// Campaign chapters in file order, with the lowest and highest chapter id.
/// </summary>
public class StaticEctypeChapterDataPool
{
	public List<CfgEctypeChapterVo> configs;

	public StaticEctypeChapterDataPool()
	{
		configs = new List<CfgEctypeChapterVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			configs.Add(new CfgEctypeChapterVo(lineArray[i]));
		}
	}

	public int MinChapterId
	{
		get
		{
			// With no chapters loaded, MinChapterId stays int.MaxValue and MaxChapterId stays
			// int.MinValue, so callers get these sentinels and no error.
			int min = int.MaxValue;
			foreach (CfgEctypeChapterVo vo in configs)
			{
				if (vo.id < min)
					min = vo.id;
			}
			return min;
		}
	}

	public int MaxChapterId
	{
		get
		{
			int max = int.MinValue;
			foreach (CfgEctypeChapterVo vo in configs)
			{
				if (vo.id > max)
					max = vo.id;
			}
			return max;
		}
	}
}
