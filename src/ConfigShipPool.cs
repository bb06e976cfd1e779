using System.Collections.Generic;

/// <summary>
/// Motherships, one row per ship and level, listed in file order and indexed by id.
/// </summary>
public class ConfigShipPool
{
	public List<CfgShipVo> _datapool;
	public Dictionary<int, CfgShipVo> _dataDic = new Dictionary<int, CfgShipVo>();

	public ConfigShipPool()
	{
		_datapool = new List<CfgShipVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgShipVo configVo = new CfgShipVo(lineArray[i]);
			_datapool.Add(configVo);
			// A duplicate id throws here.
			_dataDic.Add(configVo.id, configVo);
		}
	}

	/// <summary>
	/// Returns null for an unknown id.
	/// </summary>
	public CfgShipVo GetConfigShipVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
