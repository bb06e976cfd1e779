/*
 * Holds client-side activity state and routes server replies for activity screens to whichever
 * matching panel is open. Most Update methods follow one pattern: look the panel id up in the
 * current scene's panel table, and only if it is present and visible, fetch its component and hand
 * over the reply. If the panel is absent or hidden, this class shows the reply nowhere. Item-level
 * replies go to a "current item" field held by the owning panel, which each item row sets before
 * sending its request. Dial state is cached in mDialData and the dial panel is then notified.
 */
using Core;
using com.torlebex.xxjn.proto;
using DataTable;
using System.Collections.Generic;

public class ActiveManger
{
    public List<bool> actStateList = new List<bool>();
    /// <summary>
    /// Indexed by tab; ActivityGiftBagPanel reads index 1 to decide whether its second tab is
    /// shown.
    /// </summary>
    public List<bool> actPaymentStateList = new List<bool>();
    /// <summary>
    /// Replaced as a whole by updataChargeActList with the entries from the server's reply.
    /// </summary>
    public List<RechargeActivityItem> actChargeStateList = new List<RechargeActivityItem>();

    /// <summary>
    /// Keyed by chapter id; each entry carries the begin and end server times of a double-reward
    /// window.
    /// </summary>
    public Dictionary<int, DoubleChapterList> actDoubleChapterDic = new Dictionary<int, DoubleChapterList>();

    public bool HasDoubleActivity(int chapterId)
    {
        // Both bounds are exclusive: for a window from 100 to 200, server time 150 returns true,
        // while 100 or 200 return false. A chapter with no entry returns false.
        int now = Singleton<DataPool>.Instance.GetServerTime();

        if (!actDoubleChapterDic.ContainsKey(chapterId))
            return false;

        DoubleChapterList actList = actDoubleChapterDic[chapterId];

        if (now > actList.beginTime && now < actList.endTime)
        {
            return true;
        }

        return false;
    }
    public void UpdateActivityPanelViewBtn()
    {
        // Both activity hub variants are checked independently, so either, both or neither may
        // refresh.
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.ActivityPanel))
        {
            PanelUnit panel1 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ActivityPanel];
            if (panel1.isVisable)
            {
                ActivityPanel com = panel1.mRoot.GetComponent<ActivityPanel>();
                com.SetActivityPanelViewBtn();
            }
        }
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.ActivityPanel2))
        {
            PanelUnit panel2 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ActivityPanel2];
            if (panel2.isVisable)
            {
                ActivityPanel2 com = panel2.mRoot.GetComponent<ActivityPanel2>();
                com.FreshPage();
            }
        }
    }

    public void UpdateTimeExchangeView(GetTimeExchangeResponse res)
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Activity_LimitedTime_Exchange))
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_LimitedTime_Exchange];
            if (panel.isVisable)
            {
                LimitedTimeExchangePanel com = panel.mRoot.GetComponent<LimitedTimeExchangePanel>();
                // The list-level reply goes to the panel itself, while UpdateTimeExchangeItemView
                // sends item replies to the row that panel marked as current.
                com.OnResponseTimeExchange(res);
            }
        }
    }

    public void UpdateTimeExchangeItemView(TimeExchangeItemResponse res)
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Activity_LimitedTime_Exchange))
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_LimitedTime_Exchange];
            if (panel.isVisable)
            {
                LimitedTimeExchangePanel com = panel.mRoot.GetComponent<LimitedTimeExchangePanel>();
                // currTimeExchangeItem must already be set by the panel to the row whose request
                // produced this reply.
                com.currTimeExchangeItem.OnResponseTimeExchangeItem(res);
            }
        }
    }

    public void UpdateTimeBuyView(GetTimeBuyResponse res)
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Activity_LimitedTime_Buying))
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_LimitedTime_Buying];
            if (panel.isVisable)
            {
                LimitedTimeBuyPanel com = panel.mRoot.GetComponent<LimitedTimeBuyPanel>();
                com.OnResponseTimeBuy(res);
            }
        }
    }

    public void UpdateTimeBuyItemView(TimeBuyItemResponse res)
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Activity_LimitedTime_Buying))
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_LimitedTime_Buying];
            if (panel.isVisable)
            {
                LimitedTimeBuyPanel com = panel.mRoot.GetComponent<LimitedTimeBuyPanel>();
                // Same routing as the exchange case: the reply goes to the buy row the panel
                // stored as current.
                com.curTimeBuyItem.OnResponseTimeBuyItem(res);
            }
        }
    }

    public void UpdateRechargeGiftView(GetRechargeGiftResponse res)
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Activity_Recharge_To_Send_Gifts_1))
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Recharge_To_Send_Gifts_1];
            if (panel.isVisable)
            {
                AcRechargeAndExpensePanel com = panel.mRoot.GetComponent<AcRechargeAndExpensePanel>();
                com.OnResponseRechargeGift(res);
            }
        }
    }

    public void UpdateRechargeGiftItemView(RechargeGiftItemResponse res)
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Activity_Recharge_To_Send_Gifts_1))
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Recharge_To_Send_Gifts_1];
            if (panel.isVisable)
            {
                AcRechargeAndExpensePanel com = panel.mRoot.GetComponent<AcRechargeAndExpensePanel>();
                // Delivered to the recharge gift row the panel holds as current, not to the panel.
                com.curRechargeGiftItem.OnResponseRechargeGiftItem(res);
            }
        }
    }

    public void UpdateExpenseGiftView(GetCostGiftResponse res)
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Activity_Recharge_To_Send_Gifts_2))
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Recharge_To_Send_Gifts_2];
            if (panel.isVisable)
            {
                AcExpenseGiftPanel com = panel.mRoot.GetComponent<AcExpenseGiftPanel>();
                com.OnResponseExpenseGift(res);
            }
        }
    }

    public void UpdateExpenseGiftItemView(CostGiftItemResponse res)
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Activity_Recharge_To_Send_Gifts_2))
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Recharge_To_Send_Gifts_2];
            if (panel.isVisable)
            {
                AcExpenseGiftPanel com = panel.mRoot.GetComponent<AcExpenseGiftPanel>();
                // This is the row ActExpenseGiftItemPanel.OnBuyBtn stored before sending its
                // purchase, so the reply reaches the row that was pressed.
                com.curExpenseGiftItem.OnResponseExpenseGiftItem(res);
            }
        }
    }
    /// <summary>
    /// 造就活动面板
    /// </summary>
    public void UpdateBuildView(GetActBuildResponse res)
    {
        // The same build reply is offered to each open, visible build activity panel and to the
        // building panel, since any of them may be showing build results.
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Activity_Build_Gold))
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Build_Gold];
            if (panel.isVisable)
            {
                ActBuildPanel com = panel.mRoot.GetComponent<ActBuildPanel>();
                com.OnResponseBuild(res);
            }
        }
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Activity_Build_Diamond_Soul))
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Build_Diamond_Soul];
            if (panel.isVisable)
            {
                ActBuildPanel com = panel.mRoot.GetComponent<ActBuildPanel>();
                com.OnResponseBuild(res);
            }
        }
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Activity_Build_Diamond_Equip))
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Build_Diamond_Equip];
            if (panel.isVisable)
            {
                ActBuildPanel com = panel.mRoot.GetComponent<ActBuildPanel>();
                com.OnResponseBuild(res);
            }
        }
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Activity_Build_Rate_Soul))
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Build_Rate_Soul];
            if (panel.isVisable)
            {
                ActBuildPanel com = panel.mRoot.GetComponent<ActBuildPanel>();
                com.OnResponseBuild(res);
            }
        }
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.MainScene_JianZaoPanel))
        {
            // Unlike the others, this panel is itself the PanelUnit stored in the table, so it is
            // cast directly instead of being fetched as a component.
            JianZaoPanel com = (JianZaoPanel)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_JianZaoPanel];
            if(com.isVisable)
            {
                com.OnResponseBuild(res);
            }
        }
    }

    /// <summary>
    /// 充值活动面板
    /// </summary>
    public void UpdatePaymentActPanelViewBtn()
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.ChargeActivityPanel))
        {
            PanelUnit panel1 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeActivityPanel];
            if (panel1.isVisable)
            {
                ChargeActPanel com = panel1.mRoot.GetComponent<ChargeActPanel>();
                com.SetActivityPanelViewBtn();
            }
        }
        // The first-recharge hub (FirstReward) lays out its tabs from the same state reply.
        PanelUnit panel2;
        // TryGetValue combines the presence check and the lookup; the visibility check still
        // applies.
        if (Singleton<SceneMgr>.Instance.current.panels.TryGetValue(PANEL_ID.Activity_Payment_Panel, out panel2) && panel2.isVisable)
            panel2.mRoot.GetComponent<ActivityGiftBagPanel>().SetPaymentActivityPanelViewBtn();
    }
    /// <summary>
    /// 每日充值礼包
    /// </summary>
    public void UpdateActPaymentDailyRechargeGift(GetDailyRechargeGiftResponse res)
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Actpayment_Daily_Recharge_Gift))
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Actpayment_Daily_Recharge_Gift];
            if (panel.isVisable)
            {
                ActPaymentDailyRechargeGiftPanel com = panel.mRoot.GetComponent<ActPaymentDailyRechargeGiftPanel>();
                com.OnResponseActPaymentDailyRechargeGift(res);
            }
        }
    }

    /// <summary>
    ///首日礼包
    ///</summary> 
    public void UpdateActPaymentFirstRechargeGift(FirstRechargeGiftResponse res)
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Actpayment_First_Recharge_Gift))
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Actpayment_First_Recharge_Gift];
            if (panel.isVisable)
            {
                ActPaymentFirstRechargeGiftPanel com = panel.mRoot.GetComponent<ActPaymentFirstRechargeGiftPanel>();
                com.OnResponseActPaymentFirstRechargeGift(res);
            }
        }
    }
    public void UpdateActPaymentGetOverRechargeGift(GetOverflowGiftStatusResponse res)
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Actpayment_Over_Recharge_Gift))
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Actpayment_Over_Recharge_Gift];
            if (panel.isVisable)
            {
                ActPaymentOverRechargeGiftPanel com = panel.mRoot.GetComponent<ActPaymentOverRechargeGiftPanel>();
                // The overflow gift's status reply and its claim reply reach the same panel
                // through two separate handlers.
                com.OnResponseActPaymentGetOverRechargeGift(res);
            }
        }
    }

    public void UpdateActPaymentOverRechargeGift(OverflowGiftResponse res)
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Actpayment_Over_Recharge_Gift))
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Actpayment_Over_Recharge_Gift];
            if (panel.isVisable)
            {
                ActPaymentOverRechargeGiftPanel com = panel.mRoot.GetComponent<ActPaymentOverRechargeGiftPanel>();
                com.OnResponseActPaymentOverRechargeGift(res);
            }
        }
    }
    /// <summary>
    /// 刷新通购
    /// </summary>
    /// <param name="nowVo"></param>
    public void UpdateDialInfo(GetDialResponse nowVo)
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Activity_Dialpanel))
        {
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Dialpanel].isVisable)
            {
                PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Dialpanel];
                DialPanel com = panel.mRoot.GetComponent<DialPanel>();
                // The cached dial state is written only while the dial panel is visible, so a
                // reply that arrives with the panel closed leaves mDialData unchanged.
                mDialData.nums = nowVo.nums;
                // login and charge arrive as integers; only 1 maps to true, and any other value
                // maps to false.
                mDialData.login = nowVo.login == 1 ? true : false;
                mDialData.listDialId = nowVo.dialId;
                mDialData.charge = nowVo.charge == 1 ? true : false;
                mDialData.refresh_num = nowVo.refresh_num;
                com.GetUpdateInfo();
            }
        }
    }
    /// <summary>
    /// 转动结果返回信息
    /// </summary>
    public void UpdateGetRewardInfo(DialResponse dr)
    {
        // The result id is cached before the visibility check, so it is kept even when the dial
        // panel is closed.
        mDialData.nDialId = dr.dialId;
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Activity_Dialpanel))
        {
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Dialpanel].isVisable)
            {
                PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Dialpanel];
                DialPanel com = panel.mRoot.GetComponent<DialPanel>();
                com.GetReward(); ;
            }
        }
    }
    public void GoInitModel(BoxItemGrid go, int id)
    {
        StaticDialDropVo itemVo = StaticDataPool.staticDialDropPool.GetStaticDataVo(id);
        ItemDrop item = new ItemDrop();
        BoxRewardType type;
        // A positive soul id wins, and the reward is shown as a soul with type 1; otherwise the
        // row's item id is shown as an item with type 0. In both cases the count comes from the
        // row.
        if (itemVo.soul_id > 0)
        {
            item.itemId = itemVo.soul_id;
            item.num = itemVo.num;
            item.type = 1;
            type = BoxRewardType.soul;
        }
        else
        {
            item.itemId = itemVo.item_id;
            item.num = itemVo.num;
            item.type = 0;
            type = BoxRewardType.item;
        }
        go.InitModel(new object[] { type, item });
    }
    /// <summary>
    /// 首充活动
    /// </summary>
    public void updataChargeActList(GetRechargeActStateResponse res)
    {
        // Keeps the reply's list as the new state instead of merging, so earlier entries are
        // dropped.
        actChargeStateList = res.entrys;
    }
    //充值活动红点
    public void UpdateChargeActPanelViewBtn()
    {
        // Same refresh as the first half of UpdatePaymentActPanelViewBtn, but without the gift-bag
        // hub.
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.ChargeActivityPanel))
        {
            PanelUnit panel1 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeActivityPanel];
            if (panel1.isVisable)
            {
                ChargeActPanel com = panel1.mRoot.GetComponent<ChargeActPanel>();
                com.SetActivityPanelViewBtn();
            }
        }
    }
    /// <summary>
    /// 累计VIP
    /// </summary>
    public void UpdateActVipView(GetVIPRechargeGiftStatusResponse res)
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.ChargeActivityPanel))
        {
            PanelUnit panel1 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeActivityPanel];
            if (panel1.isVisable)
            {
                // The reply is delivered only while the VIP reward sub-panel of the charge
                // activity panel is active.
                if (panel1.mRoot.GetComponent<ChargeActPanel>().vipRewardPanel.activeSelf)
                {
                    VipReward com = panel1.mRoot.GetComponent<ChargeActPanel>().vipRewardPanel.GetComponent<VipReward>();
                    // Unity's SendMessage calls the method named InitView, with the reply as its
                    // argument, on every component of the sub-panel's GameObject.
                    com.SendMessage("InitView", res);
                }
            }
        }
    }

    public void showActVipReward()
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.ChargeActivityPanel))
        {
            PanelUnit panel1 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeActivityPanel];
            if (panel1.isVisable)
            {
                if (panel1.mRoot.GetComponent<ChargeActPanel>().vipRewardPanel.activeSelf)
                {
                    VipReward com = panel1.mRoot.GetComponent<ChargeActPanel>().vipRewardPanel.GetComponent<VipReward>();
                    // Same delivery path as the VIP status reply, but it calls showRewardTip with
                    // no argument.
                    com.SendMessage("showRewardTip");
                }
            }
        }
    }


    public List<VIPFirstUnit> listVIPFirstUnit = new List<VIPFirstUnit>();


    public DialData mDialData = new DialData();
    /// <summary>
    /// Cached dial activity state: remaining count, login and charge flags, refresh count, dial ids
    /// and the id of the last spin result.
    /// </summary>
    public class DialData
    {
        public int nums;
        public bool login;
        public bool charge;
        public int refresh_num;
        public List<int> listDialId;
        public int nDialId;

        public DropItemType itemType;
    }

}
