/*
 * Turns the flash-sale response into the sale grid. It prints the activity date range, works out
 * which activity day it is, sorts the entries by day, and pairs each entry with its per-role and
 * server-wide counts before spawning one LimitedTimeBuyItemPanel per pair. An item records itself
 * in curTimeBuyItem when its buy button is used.
 */
using UnityEngine;
using System.Collections;
using com.torlebex.xxjn.proto;

/// <summary>
/// 限时抢购面板;
/// </summary>
public class LimitedTimeBuyPanel : MonoBehaviour {
    /** 活动开始时间 */
    public UILabel labStartTime = null;
    public LimitedTimeBuyItemPanel timeBuyPanel = null;
    public UIGrid grid;
    public UILabel desc = null;
    /** 快捷 */
    public LimitedTimeBuyItemPanel curTimeBuyItem;

    // 设置活动开始时间

    public void SetStartTime(int startTime, int endAt) {
        MyDateTime time1 = new MyDateTime(startTime);
        MyDateTime time2 = new MyDateTime(endAt);
        // The format is year.month.day-year.month.day with no zero padding, wrapped in an NGUI
        // green colour tag.
        string hourtime = "[00ff2a]" + time1.time.Year + "."
            + time1.time.Month + "."
            + time1.time.Day + "-" + time2.time.Year + "."
            + time2.time.Month + "."
            + time2.time.Day + "[-]";
        labStartTime.text = hourtime;
    }
    /**
     * 得到限时抢购面板的服务器数据包的处理
     * 1、设置服务器下发活动开始时间;
     * 2、活动限时抢购天数判定;
	* res  服务器返回的限时抢购数据
	*/
    public void OnResponseTimeBuy(GetTimeBuyResponse res) {
        SetStartTime(res.start, res.end);

        System.DateTime nowTime = GameTools.GetDateTimeFromServerTime();
        System.DateTime newdtStart = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
        newdtStart = newdtStart.ToLocalTime();    // 将UTC时间转换为当地时间
        // The start is converted from epoch seconds in local time. Days + 1 later gives a 1-based
        // day, so 30 hours after the start is day 2.
        System.DateTime dtStart = newdtStart.AddSeconds(res.start);   // 得到当地时间
        System.TimeSpan ts = nowTime - dtStart;
        res.entrys.Sort(SortItemDays);

        // 放入关联好的数据
        ArrayList arrList = new ArrayList();
        // An entry is kept only if both a RoleNum and a MultiNum share its id, and the first match
        // of each is used.
        foreach(TimeBuyItem titem in res.entrys) {
            foreach(RoleNum rn in res.role_num) {
                if(rn.entry_id == titem.id) {
                    foreach(MultiNum m in res.multi_num) {
                        if(m.entry_id == titem.id) {
                            arrList.Add(new LimitedTimeBuyItemInfo() { item = titem, multiNum = m, timeBuyPanel = this, time = ts.Days + 1, roleNum = rn });
                            break;
                        }
                    }
                    break;
                }
            }
        }

        string path = UI.DragItem.actLimitedBuyItem;
        // 初始化生成限时抢购物品
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, arrList, path, 1));
        // Runs right after the coroutine starts, so it repositions whatever items exist at that
        // point.
        flushGrid(grid);
    }

    /// <summary>
    /// Orders by day, ascending. List.Sort is not stable, so entries with equal days may change
    /// order.
    /// </summary>
    private int SortItemDays(TimeBuyItem smL, TimeBuyItem smR) {
        if(smL.day > smR.day) return 1;
        else if(smL.day == smR.day) return 0;
        else return -1;
    }

    private void flushGrid(UIGrid grid) {
        grid.Reposition();
        grid.repositionNow = true;
        NGUITools.SetDirty(grid.gameObject);
    }
}
