/*
 * Loads first and over-recharge gift config rows, one value object per string array, and offers
 * lookup by id through a dictionary built in the same pass.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigActPaymentFirstAndOverRechargeGiftPool
{
	public List<CfgActpaymentFirstAndOverRechargeGiftVo> _datapool;
	public Dictionary<int, CfgActpaymentFirstAndOverRechargeGiftVo> _dataDic = new Dictionary<int, CfgActpaymentFirstAndOverRechargeGiftVo>();
	/** 构造函数  初始化数据  */
	public ConfigActPaymentFirstAndOverRechargeGiftPool()
	{
		_datapool = new List<CfgActpaymentFirstAndOverRechargeGiftVo>();
	}
	/** 批量加载数据  */
	public void AddData(List<string[]> lineArray)
	{
		for(int i=0;i<lineArray.Count;i++)
		{
			CfgActpaymentFirstAndOverRechargeGiftVo vo = new CfgActpaymentFirstAndOverRechargeGiftVo(lineArray[i]);
			_datapool.Add(vo);
			// Ids must be unique across all calls. A duplicate makes Dictionary.Add throw, which
			// leaves that row in the list but not in the dictionary.
			_dataDic.Add(vo.id, vo);
			
		}
	}
	/** 单个获取数据 */
	public CfgActpaymentFirstAndOverRechargeGiftVo GetStaticDataVo(int id)
	{
		if(!_dataDic.ContainsKey(id))
			return null;
		return _dataDic[id];
	}
}
