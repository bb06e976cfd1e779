using System.Collections.Generic;

/// <summary>
/// Rows keyed by id.
/// </summary>
public class ConfigManuPool
{
	private List<ConfigManuVo> _datapool;
	public Dictionary<int, ConfigManuVo> _dataDic = new Dictionary<int, ConfigManuVo>();

	public ConfigManuPool()
	{
		_datapool = new List<ConfigManuVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			ConfigManuVo configVo = new ConfigManuVo(lineArray[i]);
			_datapool.Add(configVo);
			// A duplicate id throws here.
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public ConfigManuVo GetConfigManuVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
