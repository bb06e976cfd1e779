/*
 * Shows a spending-gift activity from a server response. OnResponseExpenseGift writes the activity
 * date range into labStartTime, sorts the gift entries by ascending cost and pairs each entry with
 * the player's purchase record. It then spawns one grid row per pair through a coroutine started
 * on GameMain rather than on this panel.
 */
using UnityEngine;
using System.Collections;
using System;
using com.torlebex.xxjn.proto;

public class AcExpenseGiftPanel : MonoBehaviour {

    public UILabel labStartTime;

    public ActExpenseGiftItemPanel curExpenseGiftItem;

    public UIGrid grid;

    public UILabel desc;

    public void SetStartTime(int startTime, int endAt)
    {
        MyDateTime _start = new MyDateTime(startTime);
        MyDateTime _end = new MyDateTime(endAt);
        // Builds Year.Month.Day-Year.Month.Day inside NGUI color markup. Month and day are not
        // zero-padded, so single-digit values print as one digit.
        string strTimeShow = "[00ff2a]" + _start.time.Year + "." + _start.time.Month + "." + _start.time.Day + "-" + _end.time.Year + "." + _end.time.Month + "." + _end.time.Day + "[-]";
        labStartTime.text = strTimeShow;
    }

    public void OnResponseExpenseGift(GetCostGiftResponse res)
    {
        SetStartTime(res.start, res.end);
        res.entrys.Sort(SortItemDays);

        ArrayList arr = new ArrayList();
        foreach (CostGiftItem item in res.entrys)
        {
            foreach (RoleBuy roleBuy in res.role_buy)
            {
                if (roleBuy.entry_id == item.id)
                {
                    // Entries with no RoleBuy whose entry_id matches get no row, and only the
                    // first match is used. Each row gets an object array holding the entry, its
                    // purchase record, this panel and the response's cost_diamond.
                    arr.Add(new object[] { item, roleBuy, this, res.cost_diamond });
                    break;
                }
            }
        }

        string dragItemType = UI.DragItem.actExpenseGift;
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

    private int SortItemDays(CostGiftItem smL, CostGiftItem smR)
    {
        if (smL.cost > smR.cost)
            return 1;
        else if (smL.cost == smR.cost)
            return 0;
        else
            return -1;
    }

    private void flushGrid(UIGrid grid)
    {
        grid.Reposition();
        grid.repositionNow = true;
        NGUITools.SetDirty(grid.gameObject);
    }
}
