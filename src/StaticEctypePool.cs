using System.Collections.Generic;

/// <summary>
/// Campaign levels, listed in file order and indexed by id. Instance is the pool StaticDataPool
/// loaded.
/// </summary>
public class StaticEctypePool
{
	public List<StaticEctypeVo> _datapool;
	public Dictionary<int, StaticEctypeVo> _dataDic = new Dictionary<int, StaticEctypeVo>();

	public static StaticEctypePool Instance
	{
		get { return StaticDataPool.staticEctypePool; }
	}

	public StaticEctypePool()
	{
		_datapool = new List<StaticEctypeVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			StaticEctypeVo vo = new StaticEctypeVo(lineArray[i]);
			_datapool.Add(vo);
			// A duplicate id throws here.
			_dataDic.Add(vo.id, vo);
		}
	}

	/// <summary>
	/// Returns null for an unknown id.
	/// </summary>
	public StaticEctypeVo GetVoData(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}
}
