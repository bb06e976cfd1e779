/*
 * Builds item entries from parsed rows into a public list and an id dictionary, and answers
 * lookups by id, by ItemType, or for the whole list.
 */
using System.Collections.Generic;

public class ConfigItemPool
{
	public List<ConfigItemVo> _datapool;
	public Dictionary<int, ConfigItemVo> _dataDic = new Dictionary<int, ConfigItemVo>();

	public ConfigItemPool()
	{
		_datapool = new List<ConfigItemVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			ConfigItemVo configVo = new ConfigItemVo(lineArray[i]);
			_datapool.Add(configVo);
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public ConfigItemVo GetConfigItemVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}

	/// <summary>
	/// Linear scan comparing against the enum's int value; returns the first match in row order, or
	/// null.
	/// </summary>
	public ConfigItemVo GetConfigItemVoByType(ItemType type)
	{
		return _datapool.Find(p =>
		{
			return p.type == (int)type;
		});
	}

	public List<ConfigItemVo> GetList()
	{
		// Hands out the pool's own list, so changes reach the pool.
		return _datapool;
	}
}
