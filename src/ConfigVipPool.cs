/*
 * Keeps VIP entries in row order and by id, and derives a list position and the highest id from
 * them.
 */
using System.Collections.Generic;
using System.Linq;

public class ConfigVipPool
{
	public List<CfgVipVo> _datapool;
	public Dictionary<int, CfgVipVo> _dataDic = new Dictionary<int, CfgVipVo>();

	public ConfigVipPool()
	{
		_datapool = new List<CfgVipVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgVipVo configVo = new CfgVipVo(lineArray[i]);
			_datapool.Add(configVo);
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public CfgVipVo GetConfigVipVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}

	public int GetVipId_Index(int id)
	{
		// Returns -1 when the id is unknown, since the null lookup result is not in the list.
		return _datapool.IndexOf(GetConfigVipVo(id));
	}

	public int MaxVipLevel
	{
		// Sorts on every read and throws on an empty pool.
		get { return _datapool.OrderByDescending(t => t.id).First().id; }
	}

	public List<CfgVipVo> GetList()
	{
		return _datapool;
	}
}
