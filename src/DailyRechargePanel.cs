/*
 * Requests the daily recharge state when it starts; InitView then turns the response into one
 * record per tier and spawns one drag item per record into the grid. The list is ordered claimable
 * tiers first, then tiers not yet reached, then tiers already claimed, each group by rising cost.
 * The item panels set currentVo before sending a claim, and showRewardTip reads it to show that
 * tier's rewards.
 */
using System;
using UnityEngine;
using System.Collections;
using Core;
using com.torlebex.xxjn.proto;

public class DailyRechargePanel : MonoBehaviour
{
    public UIGrid grid;
    public DailyTotalRechargeItem currentVo; // current data
    public GetDailyTotalRechargeGiftResponse unit;
    void OnEnable()
    {        
        
    }

    void Start()
    {
        GGameMsgProcess.GetInstance().SendGetDailyRechargeStatePacket();
    }

    public void OnDisable()
    {
       
    }

    public void InitView(GetDailyTotalRechargeGiftResponse res)
    {
        unit = res;
        // Sorts the response's own list in place, ascending by rmb_cost, so each group built below
        // comes out in cost order.
        unit.entrys.Sort(compare);
        ArrayList listData = new ArrayList();
        ArrayList noRecharge = new ArrayList();
        ArrayList alreadyGet = new ArrayList();
        foreach (DailyTotalRechargeItem item in unit.entrys)
        {
            //未充值  
            if (unit.recharge_rmb < item.rmb_cost)
            {
                noRecharge.Add(new dailyRechargeInfo()
                {
                    unit = item,
                    alreadyCharge = unit.recharge_rmb,
                    state = dailyRechargeInfo.DailyRechargeState.CANNOT_GET
                });
            }
            else//已充值   
            {
                // A reached tier is placed only if role_buy holds a record with its id; a reached
                // tier with no matching record lands in none of the lists and is not shown.
                foreach (RoleBuy buyUnit in unit.role_buy)
                {
                    if (item.id == buyUnit.entry_id)
                    {
                        //已经领取的
                        if (buyUnit.buy == 1)
                        {
                            alreadyGet.Add(new dailyRechargeInfo()
                            {
                                unit = item,
                                alreadyCharge = unit.recharge_rmb,
                                state = dailyRechargeInfo.DailyRechargeState.ALREADY_GET
                            });
                        }
                        else//没有领取
                        {
                            listData.Add(new dailyRechargeInfo()
                            {
                                unit = item,
                                alreadyCharge = unit.recharge_rmb,
                                state = dailyRechargeInfo.DailyRechargeState.CAN_GET_NO_GET
                            });
                        }
                        // Stops at the first matching record, so a duplicate entry_id in role_buy
                        // has no effect.
                        break;
                    }
                }
            }
        }

        // Example: costs 6, 30 and 98, a total of 30, and records for 6 (buy 1) and 30 (buy 0)
        // give the order 30 claimable, 98 not reached, 6 claimed.
        foreach (object item in noRecharge)
        {
            listData.Add(item);
        }

        foreach (object item in alreadyGet)
        {
            listData.Add(item);
        }

        string dragItemName = DragItem.dailyRecharge;
        // The coroutine runs on GameMain, so deactivating this panel's GameObject does not stop
        // the spawning.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, listData, dragItemName, 1));
    }

    /// <summary>
    /// Returns 1, 0 or -1 by rmb_cost for List.Sort, which yields ascending cost order.
    /// </summary>
    public int compare(DailyTotalRechargeItem item1, DailyTotalRechargeItem item2)
    {
        if (item1.rmb_cost > item2.rmb_cost)
            return 1;
        else if (item1.rmb_cost == item2.rmb_cost)
            return 0;
        else return -1;
    }

    public void showRewardTip()
    {
        // currentVo must have been set by a claim click first. Gold, diamond and the non-empty
        // item slots go into one reward, with negative counts clamped to 0, and it is shown with
        // no close callback.
        CommonReward reward = new CommonReward();
        reward.gold = currentVo.gold;
        reward.diamond = currentVo.diamond;
        if (currentVo.item_1 != 0) 
            reward.item.Add(new ItemDrop { type = 0, itemId = currentVo.item_1, num = currentVo.item_num_1 < 0 ? 0 : currentVo.item_num_1});
        if (currentVo.item_2 != 0)
            reward.item.Add(new ItemDrop { type = 0, itemId = currentVo.item_2, num = currentVo.item_num_2 < 0 ? 0 : currentVo.item_num_2});
        if (currentVo.item_3 != 0)
            reward.item.Add(new ItemDrop { type = 0, itemId = currentVo.item_3, num = currentVo.item_num_3 < 0 ? 0 : currentVo.item_num_3});
        if (currentVo.item_4 != 0)
            reward.item.Add(new ItemDrop { type = 0, itemId = currentVo.item_4, num = currentVo.item_num_4 < 0 ? 0 : currentVo.item_num_4});
        Singleton<SceneMgr>.Instance.CreateCommandPanel(reward, null);
    }      

    void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "buyBtn":
                break;
        }
    }
}
