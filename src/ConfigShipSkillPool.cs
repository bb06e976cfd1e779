/*
 * Parses each row, appends it to the list and indexes it by skillId, so skill 1 at level 3 is
 * looked up as GetDataByID(103); an unknown id gives null, and getList hands out the live list.
 */
using System.Collections.Generic;

/// <summary>
/// Mothership skill levels, listed in file order and indexed by skillId.
/// </summary>
public class ConfigShipSkillPool
{
	public List<CfgShipskillVo> _datapool;
	public Dictionary<int, CfgShipskillVo> _dataDic = new Dictionary<int, CfgShipskillVo>();

	public ConfigShipSkillPool()
	{
		_datapool = new List<CfgShipskillVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgShipskillVo configVo = new CfgShipskillVo(lineArray[i]);
			_datapool.Add(configVo);
			// On a repeated skillId, Add throws after the row is already in _datapool.
			_dataDic.Add(configVo.skillId, configVo);
		}
	}

	public CfgShipskillVo GetDataByID(int skillId)
	{
		return _dataDic.ContainsKey(skillId) ? _dataDic[skillId] : null;
	}

	public List<CfgShipskillVo> getList()
	{
		return _datapool;
	}
}
