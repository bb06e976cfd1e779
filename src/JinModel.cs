/*
 * Tracks the grow-fund purchase and its per-level rewards. The constructor builds one FundVo per
 * reward config row. UpdateBuyState then takes the bought fund id and the comma-separated record
 * of claimed reward ids from the caller. It works out each FundVo's state and diamond value, fires
 * each FundVo's updateSignal and then the model's own updateSignal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core;
using com.torlebex.xxjn.proto;

public class FundVo
{
	public CfgGrowFundRewardVo cfgFundRewardVo;
	public State curState;
	public double rewardPrice;

	public Action<FundVo> updateSignal;

	public void Update()
	{
		if (updateSignal != null) updateSignal(this);
	}

	public enum State
	{
		canNotGet,
		canGetNotUse,
		canGetAleadyUse,
	}

	public bool isBuy = false;
}

public class JinModel
{
	public JinModel()
	{
		var all = StaticDataPool.configFundRewardPool._datapool;
		// Every entry starts unbought with curState at its enum default, canNotGet, and
		// rewardPrice 0.
		funds = all.Select(t => new FundVo()
		{
			isBuy = false,
			cfgFundRewardVo = t,

		}).ToList();
	}

	public void UpdateBuyState(int growFundBought, string growFundRec)
	{
		isBuyJiJin = growFundBought == 0 ? false : true;
		// fundVo must be set before getCurGetNum runs, because that method multiplies by
		// fundVo.diamond.
		this.fundVo = growFundBought == 0 ? null : StaticDataPool.configGrowFundPool._datapool.Find(id => id.id == growFundBought);
		this.curGetNum = isBuyJiJin ? getCurGetNum(growFundRec) : 0;

		this.growFundRec = growFundRec;

		foreach (var fund in funds)
		{
			fund.isBuy = isBuyJiJin;
			if (fund.isBuy)
			{
				var role = RoleModel.Instance;
				// Level is checked first, so a claimed reward above the role's level still shows
				// canNotGet; the claimed check matches whole split entries, so "12" in "1,12" does
				// not match id 1.
				if (role.level < fund.cfgFundRewardVo.level)
					fund.curState = FundVo.State.canNotGet;
				else if (growFundRec != null && growFundRec.Split(',').Contains(fund.cfgFundRewardVo.id.ToString()))
					fund.curState = FundVo.State.canGetAleadyUse;
				else
					fund.curState = FundVo.State.canGetNotUse;

				// For example, a fund with diamond 1000 and a row with rebate 0.5 gives
				// rewardPrice 500. When not bought, curState and rewardPrice keep their previous
				// values, but Update still fires.
				fund.rewardPrice = fundVo.diamond * fund.cfgFundRewardVo.rebate;
			}

			fund.Update();
		}
		
		if (updateSignal != null) updateSignal(this);
	}

	public double getCurGetNum(string growFundRec)
	{
		// Sums rebate times fund diamonds over every claimed id in the record, skipping empty
		// entries such as the one a trailing comma leaves; null or empty gives 0.
		if (string.IsNullOrEmpty(growFundRec)) return 0;

		double result = 0;
		string[] strs = growFundRec.Split(',');
		foreach (string str in strs)
		{
			if (string.IsNullOrEmpty(str)) continue;

			int curGetId = int.Parse(str);
			CfgGrowFundRewardVo reward = StaticDataPool.configFundRewardPool._datapool.Find(t => t.id == curGetId);
			double diamond = fundVo.diamond * reward.rebate;
			result += diamond;
		}
		return result;
	}


	public bool isBuyJiJin;
	public CfgGrowFundVo fundVo;
	public double curGetNum;

	public string growFundRec;  //成长基金奖励记录 streng 

	public List<FundVo> funds;

	public Action<JinModel> updateSignal;


}
