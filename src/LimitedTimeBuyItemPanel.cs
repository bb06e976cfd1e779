/*
 * Renders one flash-sale entry in the grid built by LimitedTimeBuyPanel. InitModel unpacks a
 * LimitedTimeBuyItemInfo. InitView stores the entry and its counts and fills in the rewards, price
 * and remaining stock. ShowMark then compares the entry's day with the current day to mask,
 * preview or enable the entry. StateTime uses the server hour to decide whether the sale window is
 * pending, open or closed, and starts a countdown that calls back TimeStart or TimeEnd.
 * StateItemView swaps the buy controls for goExchange once a limit is reached. OnBuyBtn sends the
 * purchase, and OnResponseTimeBuyItem applies the result.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

/// <summary>
/// 限时抢购 -- 每个物品面板;
/// </summary>
public class LimitedTimeBuyItemPanel : DragItemPanel {
    /** Grid用来动态添加装备 */
    public UIGrid outcomeGrid;          // 奖励物品放置;

    /** 限时抢购按钮 */
    public UIButton btnBuy;             // 抢购按钮;

    /** 剩余抢购物品数量 */
    public UILabel labSurplusNum;       // 剩余数量文本;
    /** 遮罩 */
    public UISprite sprMask;            // 遮罩精灵;
    public UILabel labTime;             // 标签文本;

    public UILabel labDiamondNum;       // 花费钻石数量文本;
    /** 该物品所需花费类型 ( ex: 钻石 ) */
    public UISprite sprMoney = null;

    public UnityEngine.GameObject goExchange;            // 兑换文本

    public UnityEngine.GameObject goButtonGroup;         // 购买物按钮与数量组;
    /** 构建物品用 */
    public BoxItemGrid gridItem = null;
    /** 倒计时 */
    public TimeWarch time = null;
    /** 天数 */
    public UILabel labDay = null;
    public UILabel labDayText = null;
    public UISprite dueSprite = null;
    public UISprite yugaoSprite = null;
    public UILabel labText = null;

    /** 服务器发来物品封装 */
    private TimeBuyItem timeBuyItem;            // 物品的对象封装;
    private LimitedTimeBuyPanel timeBuyPanel;   // 用来访问抢购界面方法,响应物品按钮响应;
    /** 我购买物品次数 */
    private RoleNum roleNum = null;
    /** 全角色物品购买次数 */
    private MultiNum multiNum = null;

    /** 物品 需要花费的钻石, 客户端计算*/
    private int nDiamond = 0;
    /** 剩余单角色购买可以购买次数 */
    private int nLeftSingleNum = 0;
    /** 剩余全角色可以购买次数 */
    private int nLeftMultiNum = 0;
    /** 物品天数是否为当天 */
    private bool isToday = true;

    private void Awake() {
        goExchange.SetActive(false);
        btnBuy.gameObject.SetActive(false);
        goButtonGroup.SetActive(true);
        // Clicks come from goButtonGroup, not btnBuy. btnBuy starts hidden until StateTime shows
        // it.
        UIEventListener.Get(goButtonGroup).onClick = OnBuyBtn;
    }

    /** 初始化数据 */
    public override void InitModel(object curargs) {
        // InitView must run before ShowMark, because ShowMark reads the timeBuyItem and counts
        // stored there.
        LimitedTimeBuyItemInfo itemInfo = (LimitedTimeBuyItemInfo)curargs;
        InitView(itemInfo.item, itemInfo.roleNum, itemInfo.multiNum, itemInfo.timeBuyPanel);
        ShowMark(itemInfo.roleNum, itemInfo.multiNum, itemInfo.time);
    }

    /**
     * 设置物品item数据;
     * @param item:item物品;
     * @param roleNum:item个人购买次数,
     * @param multiNum:item全服购买次数,
     * @param timeBuyPanel:父窗体对象;
     */
    public void InitView(TimeBuyItem item, RoleNum roleNum, MultiNum multiNum, LimitedTimeBuyPanel timeBuyPanel) {
        this.timeBuyItem = item;
        this.roleNum = roleNum;
        this.multiNum = multiNum;
        this.timeBuyPanel = timeBuyPanel;
        // Passing false draws the item rewards into outcomeGrid instead of opening a popup.
        ShowRewardView(false);      // 设置奖励;

        // 设置花费类型与花费数量;
        if(item.cost != 0) {
            // With a cost of 0, the price label keeps its prefab text and nDiamond stays 0, so the
            // diamond check in OnBuyBtn always passes.
            labDiamondNum.text = item.cost.ToString();
            sprMoney.spriteName = "zuanshi";
            nDiamond = item.cost;
        }

        //剩余数量; // 该项抢购剩余总数量;
        if(-1 != item.multi_num) {
            // A multi_num of -1 means unlimited. Otherwise the remaining stock is the total minus
            // the number sold, so 100 - 37 shows 63.
            labSurplusNum.text = (item.multi_num - multiNum.num).ToString();
        } else
            labSurplusNum.text = GameTools.GetErrCodeText(8087);

        // 初始化数量上限;
        nLeftSingleNum = roleNum.num;
        // Both fields start as counts already bought, and the limit checks compare them against
        // single_num and multi_num.
        nLeftMultiNum = multiNum.num;

        // 抢购时间
        StateTime(item.start_time, item.end_time);

        // 抢购数量上限
        StateItemView();

    }

    /**
     * 购买时间中的物品;
     */
    private void addGridItem(int itemId, int itemNum, UIGrid grid) {
        // Clones the gridItem template under grid. An item id of 0 adds nothing, and negative
        // counts show as 0.
        if(itemId == 0) return;
        UnityEngine.GameObject o = NGUITools.AddChild(grid.gameObject, gridItem.gameObject);
        o.gameObject.SetActive(true);
        BoxItemGrid boxItemGrid = o.GetComponent<BoxItemGrid>();
        boxItemGrid.InitModel(new object[]{BoxRewardType.item, new ItemDrop() { type = 0, itemId = itemId, num = (itemNum<0?0:itemNum) }});
    }

    public void ShowMark(RoleNum roleNum, MultiNum multiNum, int time) {

        // The entry's day minus the current day picks the branch: negative means a past day, zero
        // means today, positive means a future day.
        isToday = timeBuyItem.day - time == 0;
        btnBuy.isEnabled = false;
        if(timeBuyItem.day - time < 0) {
            sprMask.gameObject.SetActive(true);
        } else if(timeBuyItem.day - time == 0) {
            sprMask.gameObject.SetActive(false);
            btnBuy.isEnabled = true;
            // Today: the button is enabled unless the role has reached single_num or the server
            // has sold multi_num; -1 means no limit.
            if(-1 != timeBuyItem.single_num && roleNum.num >= timeBuyItem.single_num) {
                sprMask.gameObject.SetActive(true);
                btnBuy.isEnabled = false;
            }
            if(-1 != timeBuyItem.multi_num && timeBuyItem.multi_num <= multiNum.num) {
                sprMask.gameObject.SetActive(true);
                btnBuy.isEnabled = false;
            }

            // Then the hour window decides. StateTime hides the mask again, and StateItemView
            // shows goExchange for entries already at their limit.
            StateTime(timeBuyItem.start_time, timeBuyItem.end_time);
        } else if(timeBuyItem.day - time > 0) {
            sprMask.gameObject.SetActive(true);
            dueSprite.gameObject.SetActive(false);
            yugaoSprite.gameObject.SetActive(true);
            labDayText.gameObject.SetActive(true);
            labDay.gameObject.SetActive(true);
            // Future day: shows the preview sprite and the number of days left, so an entry for
            // day 5 viewed on day 3 shows 2.
            labDay.text = (timeBuyItem.day - time).ToString();
        }

        StateItemView();
    }

    private void StateTime(int startTime, int endTime) {
        // A negative start or end hour returns before any change, including the StateItemView
        // call.
        if(startTime<0 || endTime<0) return;
        int startBuy = startTime;
        int endBuy = endTime;
        System.DateTime tNow = GameTools.GetDateTimeFromServerTime();
        // Whole hours since the epoch. Modulo 24 gives the UTC hour, and +8 shifts it to the
        // sale's time zone. For example, 18 UTC becomes 2 after wrapping past 24.
        int serverTime = Singleton<DataPool>.Instance.GetServerTime() / 3600;
        int hour = serverTime % 24;
        int hourHK = (hour + 8) % 24;
        sprMask.gameObject.SetActive(false);
        // Start and end are hours of the day, compared with the shifted hour. Before both, the
        // button is grey and disabled, with a countdown to the start. A window whose start comes
        // after its end falls to the closed branch unless the hour is below both.
        if(hourHK < startBuy && hourHK < endBuy) {
            btnBuy.gameObject.SetActive(true);
            btnBuy.defaultColor = Color.grey;
            btnBuy.isEnabled = false;
            // 计算当前时间所过秒数
            double getSecond = (tNow - tNow.Date).TotalSeconds;
            // Seconds from tNow's midnight until the start hour: a start of 20 at 18:30 gives
            // 72000 - 66600 = 5400.
            int cutSecond = startTime * 3600 - (int)getSecond;
            time.SetIntervalTime(cutSecond, TimeStart, GameTools.GetErrCodeText(8088), "");
            labTime.color = Color.red;

        } else if(hourHK >= startBuy && hourHK <= endBuy) {
            // The open window includes the end hour itself. The countdown targets end × 3600 and
            // calls TimeEnd when it runs out.
            btnBuy.gameObject.SetActive(true);
            btnBuy.isEnabled = true;
            double getSecond = (tNow - tNow.Date).TotalSeconds;
            int cutSecond = endTime * 3600 - (int)getSecond;
            time.SetIntervalTime(cutSecond, TimeEnd, GameTools.GetErrCodeText(8089), "");
            labTime.color = Color.green;
            // Too few diamonds only greys the button. It stays enabled so that OnBuyBtn can show
            // the tip.
            if(Singleton<DataPool>.Instance.roleInfo.diamond < nDiamond) {
                btnBuy.defaultColor = Color.grey;
            }
        } else {
            // Past the window, the entry is masked and its button and timer are hidden.
            TimeEnd();
        }
        StateItemView();
    }

    /** 时间倒计时未到 执行 */
    void TimeStart() {
        // Runs when the countdown to the start runs out. Re-evaluating switches the entry to the
        // open branch, but only on the entry's own day.
        if(!isToday) return;
        StateTime(timeBuyItem.start_time, timeBuyItem.end_time);
    }

    /** 时间倒计时结束 */
    void TimeEnd() {
        sprMask.gameObject.SetActive(true);
        btnBuy.gameObject.SetActive(false);
        labTime.gameObject.SetActive(false);
    }

    /** 服务器返回购物信息 */
    public void OnResponseTimeBuyItem(TimeBuyItemResponse res) {
        // A failed purchase changes nothing. On success, the popup shows the bought items and the
        // limits are checked again.
        if(res.result == ActivityResult.ACTIVITY_SUCCESS) {
            UpdateView(res);
            ShowRewardView();
            StateItemView();
        }
    }

    /** 状态抢购数量上限 */
    void StateItemView() {
        // 个人抢购剩余数量
        if(-1 != timeBuyItem.single_num && roleNum.num >= timeBuyItem.single_num) {
            // When a limit is reached, the buy controls are hidden and goExchange is shown. These
            // first two checks use the counts from InitModel; the last two use the counts that
            // UpdateView refreshes.
            btnBuy.gameObject.SetActive(false);
            goExchange.SetActive(true);
            goButtonGroup.SetActive(false);
        }
        // 全服抢购剩余数量
        if(-1 != timeBuyItem.multi_num && timeBuyItem.multi_num <= multiNum.num) {
            btnBuy.gameObject.SetActive(false);
            goExchange.SetActive(true);
            goButtonGroup.SetActive(false);
        }
        // 如果数量已经为0
        if(-1 != timeBuyItem.multi_num && nLeftMultiNum >= timeBuyItem.multi_num) {
            // Hitting the server-wide limit on the refreshed count only disables and greys the
            // button; it does not hide it.
            btnBuy.defaultColor = Color.grey;
            btnBuy.isEnabled = false;
        }
        // 如果数量已经为0
        if(-1 != timeBuyItem.single_num && nLeftSingleNum >= timeBuyItem.single_num) {
            btnBuy.gameObject.SetActive(false);
            goExchange.SetActive(true);
            goButtonGroup.SetActive(false);
        }
    }

    /** 物品详情 */
    public void ShowRewardView(bool flag = true) {
        CommonReward reward = new CommonReward();
        // Up to three items. Slots with id 0 are skipped, and negative counts become 0.
        if(timeBuyItem.item_1 != 0) reward.item.Add(new ItemDrop() { type = 0, itemId = timeBuyItem.item_1, num = timeBuyItem.item_num_1 < 0 ? 0 : timeBuyItem.item_num_1 });
        if(timeBuyItem.item_2 != 0) reward.item.Add(new ItemDrop() { type = 0, itemId = timeBuyItem.item_2, num = timeBuyItem.item_num_2 < 0 ? 0 : timeBuyItem.item_num_2 });
        if(timeBuyItem.item_3 != 0) reward.item.Add(new ItemDrop() { type = 0, itemId = timeBuyItem.item_3, num = timeBuyItem.item_num_3 < 0 ? 0 : timeBuyItem.item_num_3 });
        if(flag)
            Singleton<SceneMgr>.Instance.CreateCommandPanel(reward);
        else GameTools.ShowCommonReward(outcomeGrid, reward);
    }

    /** 购买后, 刷数据 */
    private void UpdateView(TimeBuyItemResponse res) {
        // single_num from the response replaces the per-role count. Only the matching entry's
        // server count is taken, and an unlimited entry stops the scan.
        nLeftSingleNum = res.single_num;
        foreach(MultiNum mu in res.multi_num) {
            if(timeBuyItem.id == mu.entry_id) {
                if(-1 == timeBuyItem.multi_num) break;
                // With a total of 100 and 64 sold, this shows 36.
                labSurplusNum.text = (timeBuyItem.multi_num - mu.num).ToString();
                nLeftMultiNum = mu.num;
            }
        }
    }
    /** 购买物品的按钮 */
    public void OnBuyBtn(GameObject go) {
        // Marks this entry as the parent's current item before any check. The checks run in order:
        // diamonds first, then the per-role limit; the server-wide limit is not checked here.
        timeBuyPanel.curTimeBuyItem = this;
        if(Singleton<DataPool>.Instance.roleInfo.diamond < nDiamond) {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8085, new string[] { Singleton<DataPool>.Instance.roleInfo.diamond.ToString() }), 0f);
        } else if(-1 != timeBuyItem.single_num && nLeftSingleNum >= timeBuyItem.single_num) {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8086), 0f);
        } else
            Core.GGameMsgProcess.GetInstance().SendTimeBuyItemMessage(timeBuyItem.id);
    }
}
