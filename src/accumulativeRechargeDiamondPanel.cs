/*
 * Lists the diamond accumulative recharge gifts. Start requests the gift data, and InitView takes
 * the response, sorts the entries by cost and wraps each one in an accumulativeRechargeDiamondInfo
 * with a claim state. It then spawns the rows in the order claimable, not yet reached, already
 * claimed. Each row's claim button stores its entry in currentVo, and showRewardTip builds a
 * reward from that entry and opens a reward panel through SceneMgr.
 */
using UnityEngine;
using System.Collections;
using System;
using com.torlebex.xxjn.proto;

public class accumulativeRechargeDiamondPanel : MonoBehaviour
{
    public UIGrid grid;

    /// <summary>
    /// Set by a row's claim button before the claim request is sent; showRewardTip reads it and
    /// fails if no claim has set it.
    /// </summary>
    public com.torlebex.xxjn.proto.RechargeGiftItem currentVo;
    /// <summary>
    /// The last response passed to InitView; its entry list is left sorted by cost.
    /// </summary>
    public GetRechargeGiftResponse unit;
    void OnEnable()
    {

    }

    void Start()
    {
        // Asks for the gift data when the panel first starts; the rows appear only once InitView
        // is called with the response.
        Core.GGameMsgProcess.GetInstance().SendRechargeGiftDiamondMessage();
    }

    public void OnDisable()
    {

    }

    public void InitView(com.torlebex.xxjn.proto.GetRechargeGiftResponse res)
    {
        unit = res;
        // Sorting modifies the response's own list, so every group keeps ascending cost order when
        // the groups are joined below.
        unit.entrys.Sort(compare);

        ArrayList dragItems = new ArrayList();
        ArrayList dragItemsCostNoReach = new ArrayList();
        ArrayList dragItemsAlreadyGet = new ArrayList();

        // Entries below the recharged total count as not reached and need no purchase record. A
        // reached entry becomes claimed when its record has buy == 1, and claimable otherwise. A
        // reached entry with no matching record gets no row.
        foreach (com.torlebex.xxjn.proto.RechargeGiftItem item in unit.entrys)
        {
            //小于需求值
            if (unit.recharge_rmb < item.cost)
            {
                dragItemsCostNoReach.Add(
                    new accumulativeRechargeDiamondInfo()
                    {
                        unit = item,
                        alreadyCharge = unit.recharge_rmb,
                        state = accumulativeRechargeDiamondInfo.AccumulativeRechargeState.CANNOT_GET
                    }
               );
            }
            else
            {
                //如果大于且可买
                foreach (com.torlebex.xxjn.proto.RoleBuy rob in unit.role_buy)
                {
                    if (item.id == rob.entry_id)
                    {
                        if (rob.buy == 1)
                        {
                            dragItemsAlreadyGet.Add(
                                new accumulativeRechargeDiamondInfo()
                                {
                                    unit = item,
                                    alreadyCharge = unit.recharge_rmb,
                                    state = accumulativeRechargeDiamondInfo.AccumulativeRechargeState.ALREADY_GET
                                }
                           );
                        }
                        else//如果大于且可领取
                        {
                            dragItems.Add(
                                new accumulativeRechargeDiamondInfo()
                                {
                                    unit = item,
                                    alreadyCharge = unit.recharge_rmb,
                                    state = accumulativeRechargeDiamondInfo.AccumulativeRechargeState.CAN_GET_NO_GET
                                }
                           );

                        }
                        break;
                    }
                }
            }
        }

        // Claimable rows come first, then the not-reached rows, then the claimed ones. For
        // example, with 150 recharged and entries costing 50 (claimed), 100 (unclaimed) and 200,
        // the order is 100, 200, 50.
        foreach (object item in dragItemsCostNoReach)
        {
            dragItems.Add(item);
        }

        foreach (object item in dragItemsAlreadyGet)
        {
            dragItems.Add(item);
        }

        string dragItemType = UI.DragItem.accumulativeRechargeDiamond;

        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, dragItems, dragItemType, 1, null, null, true));
    }

    /// <summary>
    /// Ascending by cost; equal costs compare as 0, and List.Sort may reorder them.
    /// </summary>
    public int compare(RechargeGiftItem item1, RechargeGiftItem item2)
    {
        if (item1.cost > item2.cost)
            return 1;
        else if (item1.cost == item2.cost)
            return 0;

        return -1;
    }

    public void showRewardTip()
    {
        // Builds the same reward as the row's list: gold, diamond, up to five items of type 0 and
        // two equips of type 3, skipping any slot whose id is 0 and turning negative counts into
        // 0.
        com.torlebex.xxjn.proto.CommonReward commonReward = new com.torlebex.xxjn.proto.CommonReward();
        commonReward.gold = currentVo.gold;
        commonReward.diamond = currentVo.diamond;

        if (currentVo.item_1 != 0)
            commonReward.item.Add(new com.torlebex.xxjn.proto.ItemDrop()
            {
                type = 0,
                itemId = currentVo.item_1,
                num = currentVo.item_num_1 < 0 ? 0 : currentVo.item_num_1
            });

        if (currentVo.item_2 != 0)
            commonReward.item.Add(new com.torlebex.xxjn.proto.ItemDrop()
            {
                type = 0,
                itemId = currentVo.item_2,
                num = currentVo.item_num_2 < 0 ? 0 : currentVo.item_num_2
            });

        if (currentVo.item_3 != 0)
            commonReward.item.Add(new com.torlebex.xxjn.proto.ItemDrop()
            {
                type = 0,
                itemId = currentVo.item_3,
                num = currentVo.item_num_3 < 0 ? 0 : currentVo.item_num_3
            });

        if (currentVo.item_4 != 0)
            commonReward.item.Add(new com.torlebex.xxjn.proto.ItemDrop()
            {
                type = 0,
                itemId = currentVo.item_4,
                num = currentVo.item_num_4 < 0 ? 0 : currentVo.item_num_4
            });

        if (currentVo.item_5 != 0)
            commonReward.item.Add(new com.torlebex.xxjn.proto.ItemDrop()
            {
                type = 0,
                itemId = currentVo.item_5,
                num = currentVo.item_num_5 < 0 ? 0 : currentVo.item_num_5
            });

        if (currentVo.equip_1 != 0)
            commonReward.item.Add(new com.torlebex.xxjn.proto.ItemDrop()
            {
                type = 3,
                itemId = currentVo.equip_1,
                num = currentVo.equip_num_1 < 0 ? 0 : currentVo.equip_num_1
            });

        if (currentVo.equip_2 != 0)
            commonReward.item.Add(new com.torlebex.xxjn.proto.ItemDrop()
            {
                type = 3,
                itemId = currentVo.equip_2,
                num = currentVo.equip_num_2 < 0 ? 0 : currentVo.equip_num_2
            });

        // Opens the reward panel for the assembled reward.
        Singleton<SceneMgr>.Instance.CreateCommandPanel(commonReward);
    }

    private void BtnClick(GameObject goObj)
    {
        string goName = goObj.name;
        switch (goName)
        {
            case "buyBtn":
                break;
        }
    }
}
