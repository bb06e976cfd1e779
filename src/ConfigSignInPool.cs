/*
 * Builds sign-in entries from parsed rows into a private list and a public id dictionary, with
 * lookup by id or the full list.
 */
using System.Collections.Generic;

public class ConfigSignInPool
{
	private List<CfgSignInVo> _datapool;
	public Dictionary<int, CfgSignInVo> _dataDic = new Dictionary<int, CfgSignInVo>();

	public ConfigSignInPool()
	{
		_datapool = new List<CfgSignInVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgSignInVo configVo = new CfgSignInVo(lineArray[i]);
			_datapool.Add(configVo);
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public CfgSignInVo GetConfigSignInVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}

    /// <summary>
    /// Returns the pool's own list, not a copy, so changes reach the pool.
    /// </summary>
    public List<CfgSignInVo> getList()
    {
        return _datapool;
    }
}
