/*
 * Appends one ship-unlock entry per parsed row to a public list in row order, with no index or
 * lookup by id.
 */
using System.Collections.Generic;

public class ConfigShipSkillSlotUnlockPool	
{
	public List<CfgShipUnlockVo> _datapool;

	public ConfigShipSkillSlotUnlockPool ()
	{
		_datapool = new List<CfgShipUnlockVo>();
	}
	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgShipUnlockVo configVo = new CfgShipUnlockVo(lineArray[i]);
			_datapool.Add(configVo);
		}
	}
}
