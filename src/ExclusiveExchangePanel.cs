/*
 * Builds a limited exchange list from a server response. It shows the active date range, pairs
 * each entry with the player's and the server-wide exchange counts, and spawns one draggable item
 * per entry.
 */
using com.torlebex.xxjn.proto;
using System.Collections;
using UnityEngine;

public class ExclusiveExchangePanel : MonoBehaviour
{
    public UILabel labStartTime;
    public UIGrid grid;
    public ExclusiveExchangePanelItem selectExclusiveExchangeItem;

    /// <summary>
    /// Dates show as Year.Month.Day without zero padding, inside NGUI color markup, with start and
    /// end joined by "-".
    /// </summary>
    public void SetStartTime(int startTime, int endAt)
    {
        MyDateTime startMyTime = new MyDateTime(startTime);
        MyDateTime endTime = new MyDateTime(endAt);
        string strShow = "[00ff2a]" + startMyTime.time.Year + "." + startMyTime.time.Month + "." + startMyTime.time.Day +"-" + endTime.time.Year + "." + endTime.time.Month + "." + endTime.time.Day + "[-]";
        labStartTime.text = strShow;
    }

    public void InitView(GetExclusiveExchangeResponse res)
    {
        this.SetStartTime(res.start, res.end);

        ArrayList arrList = new ArrayList();
        foreach (ExclusiveExchangeItem item in res.entries)
        {
            ExclusiveExchangeItemInfo itemInfo = new ExclusiveExchangeItemInfo();
            itemInfo.item = item;
            itemInfo.exclusiveExchangePanel = this;

            //查修玩家兑换次数
            bool isHave = false;
            // Scans all role counts; if several share the entry id the last one wins, and no match
            // yields a zero-count record, so items never get null.
            foreach (RoleNum roleNum in res.role_nums)
            {
                if (roleNum.entry_id == item.id)
                {
                    isHave = true;
                    itemInfo.roleNum = roleNum;
                }
            }
            if (!isHave)
            {
                RoleNum roleNum = new RoleNum();
                roleNum.entry_id = item.id;
                roleNum.num = 0;
                itemInfo.roleNum = roleNum;                
            }

            //查找全服兑换次数
            bool isHaveMultiNum = false;
            // Same lookup and zero fallback for the server-wide counts.
            foreach (MultiNum multiNum in res.server_nums)
            {
                if (multiNum.entry_id == item.id)
                {
                    isHaveMultiNum = true;
                    itemInfo.multiNum = multiNum;
                }
            }
            if (!isHaveMultiNum)
            {
                MultiNum multiNum = new MultiNum();
                multiNum.entry_id = item.id;
                multiNum.num = 0;
                itemInfo.multiNum = multiNum;
            }
            // Each info carries a reference back to this panel so the item can register itself as
            // selected.
            arrList.Add(itemInfo);
        }
        string path = UI.DragItem.actExclusiveExchangeItem;
        // The spawn coroutine runs on GameMain, not on this panel.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, arrList, path));
    }
}
