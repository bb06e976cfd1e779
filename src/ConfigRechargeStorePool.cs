/*
 * Holds recharge-store entries in row order and by id, and builds a fresh list without the entries
 * matching two constant-config values or id 10.
 */
using System.Collections.Generic;

public class ConfigRechargeStorePool
{
	public List<CfgRechargeStoreVo> _datapool;
	public Dictionary<int, CfgRechargeStoreVo> _dataDic = new Dictionary<int, CfgRechargeStoreVo>();

	public ConfigRechargeStorePool()
	{
		_datapool = new List<CfgRechargeStoreVo>();
	}

	public void AddData(List<string[]> lineArray)
	{
		for (int i = 0; i < lineArray.Count; i++)
		{
			CfgRechargeStoreVo configVo = new CfgRechargeStoreVo(lineArray[i]);
			_datapool.Add(configVo);
			_dataDic.Add(configVo.id, configVo);
		}
	}

	public CfgRechargeStoreVo GetCfgRechargeStoreVo(int id)
	{
		return _dataDic.ContainsKey(id) ? _dataDic[id] : null;
	}

	public List<CfgRechargeStoreVo> GetCfgRechargeStoreList()
	{
		List<CfgRechargeStoreVo> list = new List<CfgRechargeStoreVo>();
        foreach (var item in _datapool)
        {
            // Both constant entries, ids 38 and 84, must be loaded or reading value throws; they
            // are re-read for every item.
            var monthCardCfg = StaticDataPool.configConstPool.GetCfgConstVo(38);
            var monthCard2Cfg = StaticDataPool.configConstPool.GetCfgConstVo(84);
            if (item.id == monthCardCfg.value || item.id == monthCard2Cfg.value)  //月卡配置不列出
            {
                continue;
            }
            else if (item.id == 10)
            {
                continue;
            }
			else
			    list.Add(item);
        }
		// A new list each call, so callers may change it without touching the pool.
		return list;
	}
}
