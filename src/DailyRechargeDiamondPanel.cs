/*
 * Shows the daily diamond recharge tiers. Start requests the state. InitView sorts the response's
 * tiers by rmb_cost, tags each with a claim state against today's recharged amount and the
 * server's purchase records, and spawns grid items in the order claimable, not yet reached,
 * claimed. showRewardTip pops up the reward of whichever tier currentVo holds.
 * dailyRechargeDiamondInfo carries one tier, the recharged amount and its state to each spawned
 * item.
 */
using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;

using Core;
using com.torlebex.xxjn.proto;
using Debug = UnityEngine.Debug;

public class DailyRechargeDiamondPanel : MonoBehaviour
{

	public UIGrid grid;

	public DailyTotalRechargeItem currentVo;

	public GetDailyTotalRechargeGiftResponse unit;


	private void OnEnable()
	{
    }

	void Start()
	{
		GGameMsgProcess.GetInstance().SendGetDailyRechargeStateDiamondPacket();//数据请求
	}

	public void OnDisable()
	{
	}

	public void InitView(GetDailyTotalRechargeGiftResponse res)
	{
		unit = res;
        // Sorts the response's own list, so the stored unit keeps the ascending order.
        unit.entrys.Sort(compare);//以rmb_cost排序
        ArrayList arr = new ArrayList();
        ArrayList arrA = new ArrayList();
        ArrayList arrB = new ArrayList();

        foreach (DailyTotalRechargeItem item in unit.entrys)
        {
            // Tiers costing more than recharge_rmb cannot be claimed yet.
            if (unit.recharge_rmb < item.rmb_cost)
            {
                arrA.Add(new dailyRechargeDiamondInfo() { unit = item, alreadyCharge = unit.recharge_rmb, state = dailyRechargeDiamondInfo.DailyRechargeState.CANNOT_GET });
                continue;
            }

            // A reached tier is shown only if role_buy has a record with its id: buy 1 means
            // claimed, and any other value means claimable. Example: recharging 30 with tiers 6
            // (bought), 30 (not bought) and 68 lists 30, then 68, then 6.
            foreach (RoleBuy roleBuy in unit.role_buy)
            {
                if(item.id == roleBuy.entry_id)
                {
                    if(roleBuy.buy == 1)
                    {
                        arrB.Add(new dailyRechargeDiamondInfo() { unit = item, alreadyCharge = unit.recharge_rmb, state = dailyRechargeDiamondInfo.DailyRechargeState.ALREADY_GET });
                    }
                    else
                    {
                        arr.Add(new dailyRechargeDiamondInfo() { unit = item, alreadyCharge = unit.recharge_rmb, state = dailyRechargeDiamondInfo.DailyRechargeState.CAN_GET_NO_GET });
                    }
                    break;
                }
            }
        }

        // Appending the not-reached tiers, then the claimed ones, after the claimable ones keeps
        // ascending cost within each group.
        foreach (var item in arrA)
        {
            arr.Add(item);
        }

        foreach (var item in arrB)
        {
            arr.Add(item);
        }

        string relate1 = DragItem.dailyRechargeDiamond;
		// The spawn coroutine runs on GameMain, so disabling this panel does not stop it.
		GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(this.grid, arr, relate1, 1f));//grid赋值预制体
	}

    /// <summary>
    /// 比较大小
    /// </summary>
    /// <param name="item1"></param>
    /// <param name="item2"></param>
    /// <returns></returns>
    public int compare(DailyTotalRechargeItem item1, DailyTotalRechargeItem item2)
    {
        if (item1.rmb_cost > item2.rmb_cost)
            return 1;
        else if (item1.rmb_cost == item2.rmb_cost)
            return 0;
        else
            return -1;
    }

	/// <summary>
	/// currentVo must be set before this is called; item ids of 0 are skipped and negative counts
	/// become 0.
	/// </summary>
	public void showRewardTip()
	{
		CommonReward reward = new CommonReward();
		reward.gold = currentVo.gold;
		reward.diamond = currentVo.diamond;
		if (currentVo.item_1 != 0) reward.item.Add(new ItemDrop() { type = 0, itemId = currentVo.item_1, num = currentVo.item_num_1 < 0 ? 0 : currentVo.item_num_1 });
		if (currentVo.item_2 != 0) reward.item.Add(new ItemDrop() { type = 0, itemId = currentVo.item_2, num = currentVo.item_num_2 < 0 ? 0 : currentVo.item_num_2 });
		if (currentVo.item_3 != 0) reward.item.Add(new ItemDrop() { type = 0, itemId = currentVo.item_3, num = currentVo.item_num_3 < 0 ? 0 : currentVo.item_num_3 });
		if (currentVo.item_4 != 0) reward.item.Add(new ItemDrop() { type = 0, itemId = currentVo.item_4, num = currentVo.item_num_4 < 0 ? 0 : currentVo.item_num_4 });

		Singleton<SceneMgr>.Instance.CreateCommandPanel(reward);//打开奖励面板
	}


    /// <summary>
    /// 点击事件 每日充值csv中的页面点击事件
    /// </summary>
    /// <param name="goObj"></param>
	void BtnClick(GameObject goObj)
	{
		string name = goObj.name;
		switch (name)
		{
			case "buyBtn":
				break;
		}
	}
}


public class dailyRechargeDiamondInfo
{
    public DailyTotalRechargeItem unit;
    /// <summary>
    /// Today's recharged amount, copied from the response's recharge_rmb.
    /// </summary>
    public float alreadyCharge;
    public DailyRechargeState state;

    public enum DailyRechargeState
    {
        CANNOT_GET = 0,//不可领取
        CAN_GET_NO_GET = 1,//可领取，没领取
        ALREADY_GET = 2,//已领取
    }
}
