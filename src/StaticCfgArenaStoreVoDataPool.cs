/*
 * Appends arena-store entries from parsed rows to the public configs list in row order, with
 * lookup by id.
 */
using System.Collections.Generic;

public class StaticCfgArenaStoreVoDataPool
{
	public List<CfgArenaStoreVo> configs = new List<CfgArenaStoreVo>();

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgArenaStoreVo configVo = new CfgArenaStoreVo(lineArray[i]);
			configs.Add(configVo);
		}
	}

	public CfgArenaStoreVo GetConfigArenaVo(int id)
	{
		// Linear search over the list; null when no entry has this id.
		return configs.Find(p =>
		{
			return p.id == id;
		});
	}
}
