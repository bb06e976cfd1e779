/*
 * Shows a cumulative-recharge reward activity. Start asks the server for the activity state, and
 * InitView takes the response. InitView fills the date label, arms a countdown, sorts the reward
 * tiers by cost and splits them by claim state. It then spawns one drag item per tier into the
 * grid. EndTime re-arms the countdown from the stored response, and showRewardTip pops a reward
 * panel built from currentVo.
 */
using System;
using System.Collections;
using System.Security;
using Game.Data;
using com.torlebex.xxjn.proto;
using Core;
using UnityEngine;

public class LimitRewardPanel : MonoBehaviour
{
    public UILabel actTime;
    public TimeWarch countDownTime;   //活动倒计时
    public UIGrid grid;
    public RechargeGiftItem currentVo = null;   //当前类型的活动配置信息
    /// <summary>
    /// Last response given to InitView. EndTime reads its start and end again, so InitView must
    /// have run before that callback is invoked.
    /// </summary>
    public GetRechargeGiftResponse unit;

    private void Start()
    {
		// Only sends the request; nothing is drawn until InitView is called with the response.
		GGameMsgProcess.GetInstance().SendRechargeGiftMessage();
    }

	public void InitView(GetRechargeGiftResponse res)
    {
        unit = res;
		var startTime = GameTools.GetDateTimeFromNeedServerTime(res.start);
		var endTime = GameTools.GetDateTimeFromNeedServerTime(res.end);
		actTime.text = GameTools.GetErrCodeText(3237, new string[]{startTime.Month.ToString(), startTime.Day.ToString(),
			endTime.Month.ToString(), endTime.Day.ToString()});
		// The cast binds before the modulo, so the interval is the whole seconds left with full
		// days removed; the day count goes into the text instead. For example, 3 days 2 hours left
		// gives 266400 % 86400 = 7200 seconds and a day count of 3. EndTime is passed as the
		// method to call back.
		countDownTime.SetIntervalTime((int)(endTime - GameTools.GetDateTimeFromServerTime()).TotalSeconds % 86400, EndTime, 
			GameTools.GetErrCodeText(3238,new string[]{(endTime - GameTools.GetDateTimeFromServerTime()).Days.ToString()}), 
			string.Empty);

		// Sorting in place before the split keeps each of the three groups in ascending cost
		// order, because each group is filled in list order.
		unit.entrys.Sort(compare);

        ArrayList list1 = new ArrayList();
        ArrayList list2 = new ArrayList();
        ArrayList list3 = new ArrayList();

		// A tier costing more than the total recharged cannot be claimed yet. Otherwise its
		// matching role_buy record decides between claimed (buy == 1) and claimable. A reachable
		// tier with no role_buy record lands in no list and is not shown.
		foreach (var entry in unit.entrys)
        {
			if (unit.recharge_rmb < entry.cost)
            {
                accumulativeRechargeInfo param = new accumulativeRechargeInfo();
				param.unit = entry;
				param.alreadyCharge = unit.recharge_rmb;
                param.state = accumulativeRechargeInfo.AccumulativeRechargeState.CANNOT_GET;
                list2.Add(param);
            }
            else
            {
				foreach (var role_buy in unit.role_buy)
                {
					if (entry.id == role_buy.entry_id)
                    {
						if (role_buy.buy == 1)
                        {
                            accumulativeRechargeInfo param = new accumulativeRechargeInfo();
							param.unit = entry;
							param.alreadyCharge = unit.recharge_rmb;
                            param.state = accumulativeRechargeInfo.AccumulativeRechargeState.ALREADY_GET;
                            list3.Add(param);
                        }
                        else
                        {
                            accumulativeRechargeInfo param = new accumulativeRechargeInfo();
							param.unit = entry;
							param.alreadyCharge = unit.recharge_rmb;
                            param.state = accumulativeRechargeInfo.AccumulativeRechargeState.CAN_GET_NO_GET;
                            list1.Add(param);
                        }
                        break;
                    }
                }
            }
        }

        // The final order is claimable tiers, then unreached ones, then claimed ones. For example,
        // with recharge 300 and costs 100 (claimed), 200 (unclaimed) and 500, the order becomes
        // 200, 500, 100.
        foreach (var value in list2)
        {
            list1.Add(value);
        }
        foreach (var value in list3)
        {
            list1.Add(value);
        }

        string type = UI.DragItem.accumulativeRecharge;

        // The coroutine runs on GameMain rather than on this panel, so disabling this component
        // does not stop the spawning.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, list1, type, 1f, null, null, true));
	}

	private void EndTime()
	{
        var startTime = GameTools.GetDateTimeFromNeedServerTime(unit.start);
        var endTime = GameTools.GetDateTimeFromNeedServerTime(unit.end);
        countDownTime.SetIntervalTime((int)(endTime - GameTools.GetDateTimeFromServerTime()).TotalSeconds % 86400, EndTime,
           GameTools.GetErrCodeText(3238, new string[]{(endTime - GameTools.GetDateTimeFromServerTime()).Days.ToString()}),
           string.Empty);
	}

	/// <summary>
	/// Orders tiers by ascending cost for List.Sort. Equal costs compare as 0, so their relative
	/// order is not fixed.
	/// </summary>
	public int compare(RechargeGiftItem item1, RechargeGiftItem item2)
	{
		if (item1.cost > item2.cost)
			return 1;
		else if (item1.cost == item2.cost)
			return 0;
		else
			return -1;
	}

    /// <summary>
    /// Builds the reward from currentVo, which must be set first. Gold and diamond copy over. Each
    /// item or equip slot with a nonzero id becomes a drop with negative counts clamped to 0, and
    /// id 0 slots are skipped.
    /// </summary>
    public void showRewardTip()
    {	
        CommonReward reward = new CommonReward();
		reward.gold = currentVo.gold;
		reward.diamond = currentVo.diamond;
		if (currentVo.item_1 != 0) reward.item.Add(new ItemDrop(){ type = (int)ITEM_TYPE.REWARD,itemId = currentVo.item_1,num = currentVo.item_num_1<0?0:currentVo.item_num_1 });
		if (currentVo.item_2 != 0) reward.item.Add(new ItemDrop() { type = (int)ITEM_TYPE.REWARD, itemId = currentVo.item_2, num = currentVo.item_num_2 < 0 ? 0 : currentVo.item_num_2 });
		if (currentVo.item_3 != 0) reward.item.Add(new ItemDrop() { type = (int)ITEM_TYPE.REWARD, itemId = currentVo.item_3, num = currentVo.item_num_3 < 0 ? 0 : currentVo.item_num_3 });
		if (currentVo.item_4 != 0) reward.item.Add(new ItemDrop() { type = (int)ITEM_TYPE.REWARD, itemId = currentVo.item_4, num = currentVo.item_num_4 < 0 ? 0 : currentVo.item_num_4 });
		if (currentVo.item_5 != 0) reward.item.Add(new ItemDrop() { type = (int)ITEM_TYPE.REWARD, itemId = currentVo.item_5, num = currentVo.item_num_5 < 0 ? 0 : currentVo.item_num_5 });  
        if (currentVo.equip_1 != 0) reward.item.Add(new ItemDrop() { type = (int)ITEM_TYPE.EQUIPITEM, itemId = currentVo.equip_1, num = currentVo.equip_num_1 < 0 ? 0 : currentVo.equip_num_1 });
        if (currentVo.equip_2 != 0) reward.item.Add(new ItemDrop() { type = (int)ITEM_TYPE.EQUIPITEM, itemId = currentVo.equip_2, num = currentVo.equip_num_2 < 0 ? 0 : currentVo.equip_num_2 });
        Singleton<SceneMgr>.Instance.CreateCommandPanel(reward, null);
    }
}
