/*
 * Builds the timed exchange list for the current activity day. OnResponseTimeExchange prints the
 * date range and computes the 1-based day the same way as the flash-sale panel. It keeps only
 * entries for that day that have a RoleNum, orders them by id, and feeds them to the grid's
 * GridBuffer. GridBuffer calls SetItem to initialise each reused row.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;

/// <summary>
/// 限时兑换面板;
/// </summary>
public class LimitedTimeExchangePanel : MonoBehaviour {
    public UIScrollView scrView;
    public UIGrid grid;
    /* 活动开始时间 */
    public UILabel labStartTime = null;
    private TimeExchangePanel timeExchangePanel;
    public TimeExchangePanel currTimeExchangeItem;

    // 设置活动开始时间
    public void SetStartTime(int startTime, int endAt) {
        MyDateTime time1 = new MyDateTime(startTime);
        MyDateTime time2 = new MyDateTime(endAt);
        string hourtime = "[00ff2a]" + time1.time.Year + "."
            + time1.time.Month + "."
            + time1.time.Day + "-" + time2.time.Year + "."
            + time2.time.Month + "."
            + time2.time.Day + "[-]";
        labStartTime.text = hourtime;
    }
    /**
     * 得到限时兑换面板的服务器数据包的处理
     * 1、设置服务器下发活动开始时间;
     * 2、活动限时兑换天数判定;
	* res  服务器返回的限时兑换数据
	*/
    public void OnResponseTimeExchange(GetTimeExchangeResponse res) {
        SetStartTime(res.start, res.end);

        System.DateTime nowTime = GameTools.GetDateTimeFromServerTime();
        System.DateTime newdtStart = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
        newdtStart = newdtStart.ToLocalTime();    // 将UTC时间转换为当地时间
        System.DateTime dtStart = newdtStart.AddSeconds(res.start);   // 得到当地时间
        System.TimeSpan ts = nowTime - dtStart;
        res.entrys.Sort(SortItemDays);

        // 放入关联好的数据
        ArrayList arrListAll = new ArrayList();
        List<TimeExchangeItemInfo> arr = new List<TimeExchangeItemInfo>();
        foreach(TimeExchangeItem te in res.entrys) {
            foreach(RoleNum r in res.nums) {
                // Entries scheduled for other days are dropped entirely. Because days are numbered
                // Days + 1, an entry for day 1 appears only during the first 24 hours after the
                // start.
                if(r.entry_id == te.id && te.day == ts.Days + 1) {
                    arr.Add(new TimeExchangeItemInfo() { timeExchangeItem = te, day = ts.Days + 1, roleNum = r, timeExchangePanel = this });
                    break;
                }
            }
        }

        // Both comparers order by entry id ascending, so the final list is in id order whatever
        // the earlier sort did.
        arr.Sort(SortItemBuyid);
        for(int i = 0; i < arr.Count; i++) {
            arrListAll.Add(arr[i]);
        }
        string path = UI.DragItem.actLimitedTimeExchangeItem;

        // The prefab is loaded and assigned before SetListData and ReInitGridBuffer, which build
        // the rows from it.
        GameObject prefabGo = HotResources.Load<GameObject>(path);
        GridBuffer gridBuffer = grid.GetComponent<GridBuffer>();
        gridBuffer.prefabGo = prefabGo;
        gridBuffer.SetListData(arrListAll, SetItem);
        gridBuffer.ReInitGridBuffer();

    }

    /// <summary>
    /// Each row must carry a TimeExchangePanel, and data is the TimeExchangeItemInfo built above.
    /// </summary>
    private void SetItem(System.Object data, Transform trans) {
        var model = trans.GetComponent<TimeExchangePanel>();
        model.InitModel(data);
    }


    /// <summary>
    /// Orders by id, not by day.
    /// </summary>
    private int SortItemDays(TimeExchangeItem smL, TimeExchangeItem smR) {
        if(smL.id > smR.id) return 1;
        else if(smL.id == smR.id) return 0;
        else return -1;
    }
    private int SortItemBuyid(TimeExchangeItemInfo smL, TimeExchangeItemInfo smR) {
        if(smL.timeExchangeItem.id > smR.timeExchangeItem.id) return 1;
        else if(smL.timeExchangeItem.id == smR.timeExchangeItem.id) return 0;
        else return -1;
    }

    private void flushGrid(UIGrid grid) {
        grid.Reposition();
        grid.repositionNow = true;
        NGUITools.SetDirty(grid.gameObject);
    }
}
