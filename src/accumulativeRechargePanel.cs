/*
 * Lists the accumulative recharge gifts. Start requests the data, and InitView takes the response,
 * sorts the entries by cost and assigns each one a claim state from the recharged total and the
 * purchase records. It then spawns the rows as claimable, then not reached, then claimed.
 * showRewardTip builds a reward from currentVo and opens it through SceneMgr.
 */
using UnityEngine;
using System.Collections;
using System;
using com.torlebex.xxjn.proto;

public class accumulativeRechargePanel : MonoBehaviour
{
    public UIGrid grid;

    /// <summary>
    /// The entry whose reward showRewardTip displays; it must be set before that call, or the first
    /// field read fails.
    /// </summary>
    public com.torlebex.xxjn.proto.RechargeGiftItem currentVo;
    /// <summary>
    /// The last response given to InitView; its entry list is sorted in place.
    /// </summary>
    public GetRechargeGiftResponse unit;
    void OnEnable()
    {

    }

    void Start()
    {
        // Sends the request for the gift data; the rows are built only once InitView receives the
        // response.
        Core.GGameMsgProcess.GetInstance().SendRechargeGiftMessage();
    }

    public void OnDisable()
    {

    }

    public void InitView(com.torlebex.xxjn.proto.GetRechargeGiftResponse res)
    {
        unit = res;
        // Sorting first keeps each of the three groups below in ascending cost order.
        unit.entrys.Sort(compare);

        ArrayList dragItems = new ArrayList();
        ArrayList dragItemsCostNoReach = new ArrayList();
        ArrayList dragItemsAlreadyGet = new ArrayList();

        // An entry whose cost is above recharge_rmb counts as not reached. A reached entry needs a
        // matching purchase record: buy == 1 means claimed, any other value means claimable, and
        // with no record the entry gets no row.
        foreach (com.torlebex.xxjn.proto.RechargeGiftItem item in unit.entrys)
        {
            //小于需求值
            if (unit.recharge_rmb < item.cost)
            {
                dragItemsCostNoReach.Add(
                    new accumulativeRechargeInfo()
                    {
                        unit = item,
                        alreadyCharge = unit.recharge_rmb,
                        state = accumulativeRechargeInfo.AccumulativeRechargeState.CANNOT_GET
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
                                new accumulativeRechargeInfo()
                                {
                                    unit = item,
                                    alreadyCharge = unit.recharge_rmb,
                                    state = accumulativeRechargeInfo.AccumulativeRechargeState.ALREADY_GET
                                }
                           );
                        }
                        else//如果大于且可领取
                        {
                            dragItems.Add(
                                new accumulativeRechargeInfo()
                                {
                                    unit = item,
                                    alreadyCharge = unit.recharge_rmb,
                                    state = accumulativeRechargeInfo.AccumulativeRechargeState.CAN_GET_NO_GET
                                }
                           );

                        }
                        break;
                    }
                }
            }
        }

        // The groups are joined as claimable, not reached, claimed. For example, with 150
        // recharged and costs 50 (claimed), 100 (unclaimed) and 200, the rows show 100, 200, 50.
        foreach (object item in dragItemsCostNoReach)
        {
            dragItems.Add(item);
        }

        foreach (object item in dragItemsAlreadyGet)
        {
            dragItems.Add(item);
        }

        string dragItemType = UI.DragItem.accumulativeRecharge;

        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, dragItems, dragItemType, 1, null, null, true));
    }

    /// <summary>
    /// Ascending by cost; equal costs return 0 and may be reordered by List.Sort.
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
        // Assembles gold, diamond, up to five items of type 0 and two equips of type 3 from
        // currentVo. Zero-id slots are skipped and negative counts are clamped to 0.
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

        // Opens the reward panel with the assembled reward.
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
