using System.Collections.Generic;

/// <summary>
/// Souls (heroes), listed in file order and indexed by id. A soul with a fragment id is one a
/// player can collect; the others (enemies, guide souls) have frag_id 0.
/// </summary>
public class ConfigHeroPool
{
	private List<ConfigHeroVo> _datapool;
	public Dictionary<int, ConfigHeroVo> _dataDic = new Dictionary<int, ConfigHeroVo>();

	public ConfigHeroPool()
	{
		_datapool = new List<ConfigHeroVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			ConfigHeroVo configVo = new ConfigHeroVo(lineArray[i]);
			_datapool.Add(configVo);
			// A duplicate id throws here.
			_dataDic.Add(configVo.id, configVo);
		}
	}

	/// <summary>
	/// Returns null for an unknown id.
	/// </summary>
	public ConfigHeroVo GetConfigHeroVo(int soulId)
	{
		return _dataDic.ContainsKey(soulId) ? _dataDic[soulId] : null;
	}

	/// <summary>
	/// Returns the live list in file order.
	/// </summary>
	public List<ConfigHeroVo> GetList()
	{
		return _datapool;
	}

	/// <summary>
	/// A new list of the souls a player can collect.
	/// </summary>
	public List<ConfigHeroVo> PlayerHeroList()
	{
		return _datapool.FindAll(t => t.frag_id != 0);
	}

	/// <summary>
	/// A new list of the collectable souls of one type.
	/// </summary>
	public List<ConfigHeroVo> getListByType(int type)
	{
		return _datapool.FindAll(t => t.frag_id != 0 && t.type == type);
	}
}
