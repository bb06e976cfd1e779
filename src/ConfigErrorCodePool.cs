using System.Collections.Generic;

/// <summary>
/// Text rows of cfg_errcode, indexed by id. Loaded first in mStart, since other tables resolve
/// their text cells through it.
/// </summary>
public class ConfigErrorCodePool
{
	private List<CfgErrcodeVo> _datapool;
	public Dictionary<int, CfgErrcodeVo> _dataDic = new Dictionary<int, CfgErrcodeVo>();

	public ConfigErrorCodePool()
	{
		_datapool = new List<CfgErrcodeVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgErrcodeVo configVo = new CfgErrcodeVo(lineArray[i]);
			_datapool.Add(configVo);
			// A duplicate id throws here.
			_dataDic.Add(configVo.id, configVo);
		}
	}

	/// <summary>
	/// Returns null for an unknown id.
	/// </summary>
	public CfgErrcodeVo GetErrorVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
