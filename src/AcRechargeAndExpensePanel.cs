/*
 * Shows a recharge-gift activity. OnResponseRechargeGift sets the date range label, sorts the
 * entries by ascending cost and matches each entry to the player's purchase record. It wraps each
 * matched pair in an ActRechargeGiftItemInfo and spawns the grid rows through a coroutine started
 * on GameMain.
 */
using UnityEngine;
using System.Collections;
using System;
using com.torlebex.xxjn.proto;

public class AcRechargeAndExpensePanel : MonoBehaviour {

    public UILabel labStartTime;

    public ActRechargeGiftItemPanel rechargeGiftPanel;

    public ActRechargeGiftItemPanel curRechargeGiftItem;

    public UIGrid grid;

    public UILabel desc;

    public void SetStartTime(int startTime, int endAt)
    {
        MyDateTime _start = new MyDateTime(startTime);
        MyDateTime _end = new MyDateTime(endAt);
        string strTimeShow = "[00ff2a]" + _start.time.Year + "." + _start.time.Month + "." + _start.time.Day + "-" + _end.time.Year + "." + _end.time.Month + "." + _end.time.Day + "[-]";
        labStartTime.text = strTimeShow;
    }

    /// <summary>
    /// Orders entries by ascending cost and returns 0 for equal costs. List.Sort is not stable, so
    /// entries with the same cost may change places.
    /// </summary>
    private int SortItemDays(RechargeGiftItem smL, RechargeGiftItem smR)
    {
        if (smL.cost > smR.cost)
            return 1;
        else if (smL.cost == smR.cost)
            return 0;
        else
            return -1;
    }

    public void OnResponseRechargeGift(GetRechargeGiftResponse res)
    {

        SetStartTime(res.start, res.end);
        res.entrys.Sort(SortItemDays);

        ArrayList arr = new ArrayList();
        foreach (RechargeGiftItem item in res.entrys)
        {
            foreach (RoleBuy roleBuy in res.role_buy)
            {
                if (roleBuy.entry_id == item.id)
                {
                    // An entry without a matching RoleBuy is skipped, and the loop stops at the
                    // first match. The row model carries the response's recharge_rmb as
                    // currDiamondNum, so every row sees the same recharged total.
                    arr.Add(
                        new ActRechargeGiftItemInfo()
                        {
                            item = item,
                            currDiamondNum = res.recharge_rmb,
                            parentPanel = this,
                            roleBuy = roleBuy
                        }
                    );
                    break;
                }
            }
        }

        string dragItemType = UI.DragItem.actRechargeAndExpenseGiftItem;
        GameMain.Instance.StartCoroutine(
            GameTools.SpawnDragItems(
                grid,
                arr,
                dragItemType,
                1,
                null,
                null,
                true
            )
        );
    }
}
