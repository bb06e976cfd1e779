using System.Collections.Generic;

/// <summary>
/// Mothership equipment, indexed by id. Filled from FixTool.LoadDataToArr.
/// </summary>
public class ConfigShipEquipPool
{
	public Dictionary<int, CfgShipEquipVo> _datapool;

	public ConfigShipEquipPool()
	{
		_datapool = new Dictionary<int, CfgShipEquipVo>();
	}

	public void AddData(string[][] lineArray)
	{
		for (int i = 0; i < lineArray.Length; i++)
		{
			CfgShipEquipVo configVo = new CfgShipEquipVo(lineArray[i]);
			// A duplicate id throws here.
			_datapool.Add(configVo.id, configVo);
		}
	}

	/// <summary>
	/// Returns null for an unknown id.
	/// </summary>
	public CfgShipEquipVo GetCfgShipEquipVo(int id)
	{
		return _datapool.ContainsKey(id) ? _datapool[id] : null;
	}

	/// <summary>
	/// The first equipment in file order that adds this buff, or null.
	/// </summary>
	public CfgShipEquipVo GetCfgShipEquipVoByBuffId(int buffId)
	{
		foreach (CfgShipEquipVo vo in _datapool.Values)
		{
			if (vo.ShipEquipBuffList.Contains(buffId))
				return vo;
		}
		return null;
	}
}
