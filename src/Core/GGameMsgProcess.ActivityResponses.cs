/*
 * Decodes server responses for activity, payment and recharge events and routes the results to
 * shared data or to on-screen panels. Most handlers cast the incoming argument to a byte array,
 * deserialize one protobuf-net message from it, and then store values in DataPool or RoleModel,
 * call into mActiveManager, or pass the message to a panel only while that panel is visible. Many
 * claim handlers, on ACTIVITY_SUCCESS, show a reward tip and then send the matching status
 * request, so the panel is redrawn later by that request's own state handler. The aggregate state
 * handlers rebuild index-ordered boolean lists before any button or main UI refresh runs.
 */
using global::System;
using global::System.Collections.Generic;
using com.torlebex.xxjn.proto;
using ProtoBuf;
using global::System.IO;
using global::System.Runtime.InteropServices;
using UnityEngine;
using global::System.Reflection;
using global::System.Net.Sockets;
namespace Core
{
public partial class GGameMsgProcess : GTCPMsgProcess
{
    /// <summary>
    /// Runs after a payment result and ignores its argument. It sends a fresh status request for
    /// each recharge panel that is currently visible, so only open panels get refreshed. Panels
    /// that are hidden get no request and keep whatever state they had.
    /// </summary>
    public void OnResposeGetSamSungPayResult(object arg)
    {
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Actpayment_Daily_Recharge_Gift].isVisable)
           GetInstance().SendGetActPaymentDailyRechargeGift();
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].isVisable)
           GetInstance().SendGetGrowUpFundStatesPacket();
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Luck_Gift].isVisable)
           GetInstance().SendGetLuckPackageStatusPacket();
        // The VIP first-recharge request is the only request here sent without a visibility check,
        // so it goes out after every payment result.
        GetVIPFirstPacket msg = new GetVIPFirstPacket();
        GameMain.Instance.Send(msg);
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.SingelRechargePanel].isVisable)
           GetInstance().SendGetActSingleRecharge();
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.singelRechargeDiamondPanel].isVisable)
           GetInstance().SendGetActSingleRechargeDiamond();
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ContinuousRechargePanel].isVisable)
           GetInstance().SendGetActContinuousRecharge();
        // This check and the next one test the same week/month card panel. When it is visible,
        // both the week/month and the lifelong card states are requested, and the replies arrive
        // in OnResponseGetWeekMonthCardState and OnResponseGetLongCardState.
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable)
           GetInstance().SendGetWeekMonthCardState();
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable)
           GetInstance().SendGetLongCardState();
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.LimitRecharge].isVisable)
           GetInstance().SendRechargeGiftMessage();
    }

   /// <summary>
   /// The argument is ignored. The reward is shown only when the challenge panel exists and is
   /// visible, and the cast assumes that panel is an EventChallengPanel.
   /// </summary>
   public void OnResposeTitleReward(object arg)
   {
       var panel = GetEventChallengPanel ();
       // The lookup can return null, so the visibility check must not run before this test.
       if (panel != null)
       {
           if (panel.isVisable)
           {
               ((EventChallengPanel)panel).showReward ();
           }
       }
   }
   /// <summary>
   /// The order of steps matters here: the state list is rebuilt first, then the activity buttons
   /// are refreshed, then the main UI and the build panel are updated. The main UI receives the raw
   /// byte array in arg, not the decoded response.
   /// </summary>
   public void OnResponseGetAllActState(object arg)
   {
       byte[] buffer = (byte[])arg;
       Stream ms = new MemoryStream(buffer);
       GetAllActStateResponse response = Serializer.Deserialize<GetAllActStateResponse>(ms);
       // Runs before the button refresh and the main UI update, so anything they read from
       // actStateList already reflects this response.
       AddActStateList(response);
       DataPool.Instance.mActiveManager.UpdateActivityPanelViewBtn(); // 接到后更新按钮
       var mainUI = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2]; 
       if (mainUI.isVisable)
       {
           (mainUI as MainUI).ShowAllAcitivty(MainUIModel.ActType.actAllActStateYunYingType, arg);
           (mainUI as MainUI).SendAllActStateYunYingChild(); // 获取当前活动状态的二级菜单状态
       }
       // This is a direct cast, not an "as", so a panel entry of another type throws
       // InvalidCastException instead of skipping the refresh.
       JianZaoPanel panel = (JianZaoPanel)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_JianZaoPanel];
       if (panel.isVisable)
       {
           panel.OnRefreshManuForAct();
       }
   }

   /// <summary>
   /// Rebuilds actStateList so that each activity's flag sits at a fixed index: Dial at 0,
   /// OnlineGift at 1, and so on through diamond_dial at 19, for 20 entries in all. A flag is true
   /// only when the server field equals exactly 1, so a value of 0 or 2 both become false.
   /// </summary>
   public void AddActStateList(GetAllActStateResponse res)
   {
       // The list is cleared first so that repeated responses replace the flags instead of
       // appending another 20 entries.
       DataPool.Instance.mActiveManager.actStateList.Clear();
       DataPool.Instance.mActiveManager.actStateList.Add(res.Dial == 1);
       DataPool.Instance.mActiveManager.actStateList.Add(res.OnlineGift == 1);
       DataPool.Instance.mActiveManager.actStateList.Add(res.Week == 1);
       DataPool.Instance.mActiveManager.actStateList.Add(res.TimeExchange == 1);
       DataPool.Instance.mActiveManager.actStateList.Add(res.TimeBuy == 1);
       DataPool.Instance.mActiveManager.actStateList.Add(res.GroupBuy == 1);
       DataPool.Instance.mActiveManager.actStateList.Add(res.BuyWithOne == 1);
       DataPool.Instance.mActiveManager.actStateList.Add(res.RechargeGift == 1);
       DataPool.Instance.mActiveManager.actStateList.Add(res.CostGift == 1);
       DataPool.Instance.mActiveManager.actStateList.Add(res.RechargeMore == 1);
       // These three slots are always false. They hold indices 10 to 12 so that Arena stays at 13
       // and the build flags stay at 14 to 17. Removing or reordering any Add in this method
       // shifts every later index.
       DataPool.Instance.mActiveManager.actStateList.Add(false);
       DataPool.Instance.mActiveManager.actStateList.Add(false);
       DataPool.Instance.mActiveManager.actStateList.Add(false);
       DataPool.Instance.mActiveManager.actStateList.Add(res.Arena == 1);
       DataPool.Instance.mActiveManager.actStateList.Add(res.BuildGold == 1);
       DataPool.Instance.mActiveManager.actStateList.Add(res.BuildDiamondSoul == 1);
       DataPool.Instance.mActiveManager.actStateList.Add(res.BuildDiamondEquip == 1);
       DataPool.Instance.mActiveManager.actStateList.Add(res.BuildRateSoul == 1);
       DataPool.Instance.mActiveManager.actStateList.Add(res.ExclusiveExchange == 1);
        // ExclusiveExchange sits at 18 and diamond_dial at 19; a new flag added here would land at
        // index 20.
        DataPool.Instance.mActiveManager.actStateList.Add(res.diamond_dial == 1);
    }

    /// <summary>
    /// The main UI is notified with the raw bytes before deserialization. If the buffer is
    /// malformed, the main UI has already been updated by the time Deserialize throws.
    /// </summary>
    public void OnResponseGetTimeExchange(object arg)
    {
        var show = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
        if (show.isVisable)
            (show as MainUI).ShowAllAcitivty(MainUIModel.ActType.actTimeExchangeType, arg);
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        GetTimeExchangeResponse response = Serializer.Deserialize<GetTimeExchangeResponse>(ms);
        DataPool.Instance.mActiveManager.UpdateTimeExchangeView(response);
    }

   /// <summary>
   /// Item-level responses do not touch the main UI; they only forward the decoded message to
   /// mActiveManager.
   /// </summary>
   public void OnResponseGetTimeExchangeItem(object arg)
   {
       byte[] buffer = (byte[])arg;
       Stream ms = new MemoryStream(buffer);
       TimeExchangeItemResponse response = Serializer.Deserialize<TimeExchangeItemResponse>(ms);
       DataPool.Instance.mActiveManager.UpdateTimeExchangeItemView(response);
   }

    /// <summary>
    /// Follows the same pattern as OnResponseGetTimeExchange: the main UI gets the raw bytes first,
    /// then the decoded message goes to mActiveManager.
    /// </summary>
    public void OnResponseGetTimeBuy(object arg)
    {
        var show = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
        if (show.isVisable)
            (show as MainUI).ShowAllAcitivty(MainUIModel.ActType.actTimeBuyType, arg);
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        GetTimeBuyResponse response = Serializer.Deserialize<GetTimeBuyResponse>(ms);
        DataPool.Instance.mActiveManager.UpdateTimeBuyView(response);
    }

   /// <summary>
   /// Same item-level pattern as the time exchange item handler.
   /// </summary>
   public void OnResponseGetTimeBuyItem(object arg)
   {
       byte[] buffer = (byte[])arg;
       Stream ms = new MemoryStream(buffer);
       TimeBuyItemResponse response = Serializer.Deserialize<TimeBuyItemResponse>(ms);
       DataPool.Instance.mActiveManager.UpdateTimeBuyItemView(response);
   }

    /// <summary>
    /// Expense gift corresponds to the CostGift activity type, so the main UI is told
    /// actCostGiftType.
    /// </summary>
    public void OnResponseGetExpenseGift(object arg)
    {
        var show = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
        if (show.isVisable)
            (show as MainUI).ShowAllAcitivty(MainUIModel.ActType.actCostGiftType, arg);
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        GetCostGiftResponse response = Serializer.Deserialize<GetCostGiftResponse>(ms);
        DataPool.Instance.mActiveManager.UpdateExpenseGiftView(response);
    }

    /// <summary>
    /// Same item-level pattern: the decoded message goes only to the manager.
    /// </summary>
    public void OnResponseGetExpenseItemGift(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        CostGiftItemResponse response = Serializer.Deserialize<CostGiftItemResponse>(ms);
        DataPool.Instance.mActiveManager.UpdateExpenseGiftItemView(response);
    }

    /// <summary>
    /// Mirrors OnResponseGetAllActState for payment activities: the list is rebuilt first, then the
    /// buttons are refreshed, then the visible main UI gets the raw bytes and requests its child
    /// menu states.
    /// </summary>
    public void OnResponseGetAllPaymentActState(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        GetPaymentActStateResponse response = Serializer.Deserialize<GetPaymentActStateResponse>(ms);
        AddPaymentActStateList(response);
        DataPool.Instance.mActiveManager.UpdatePaymentActPanelViewBtn(); // 接到后更新按钮
        var mainUI = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
        if (mainUI.isVisable)
        {
            (mainUI as MainUI).ShowAllAcitivty(MainUIModel.ActType.actPaymentActStateType, arg);
            (mainUI as MainUI).SendPaymentActStateChild(); // 获取当前活动状态的二级菜单状态
        }
    }

    /// <summary>
    /// Builds a two-entry list: index 0 is the daily recharge gift and index 1 is the overflow
    /// gift, each true only for a value of 1. The raw overflow_gift number is also copied unchanged
    /// into acountInfo, so readers there see the server value rather than a bool.
    /// </summary>
    public void AddPaymentActStateList(GetPaymentActStateResponse res)
    {
        DataPool.Instance.mActiveManager.actPaymentStateList.Clear();
        DataPool.Instance.mActiveManager.actPaymentStateList.Add(res.daily_recharge_gift == 1);
        DataPool.Instance.mActiveManager.actPaymentStateList.Add(res.overflow_gift == 1);
        DataPool.Instance.acountInfo.is_overflow_gift = res.overflow_gift;
    }

    /// <summary>
    /// Main UI notification again happens before deserialization, with the undecoded bytes.
    /// </summary>
    public void OnResponseGetActPaymentDailyRechargeGift(object arg)
    {
        var show = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
        if (show.isVisable)
            (show as MainUI).ShowAllAcitivty(MainUIModel.ActType.actDailyRechargeGiftType, arg);
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        GetDailyRechargeGiftResponse response = Serializer.Deserialize<GetDailyRechargeGiftResponse>(ms);
        DataPool.Instance.mActiveManager.UpdateActPaymentDailyRechargeGift(response);
    }

    /// <summary>
    /// No visibility checks are made; the manager receives every first recharge gift response.
    /// </summary>
    public void OnResponseGetActPaymentFirstRechargeGift(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        FirstRechargeGiftResponse response = Serializer.Deserialize<FirstRechargeGiftResponse>(ms);
        DataPool.Instance.mActiveManager.UpdateActPaymentFirstRechargeGift(response);
    }

    /// <summary>
    /// Handles the overflow gift status query, as opposed to the claim response handled below.
    /// </summary>
    public void OnResponseGetActPaymentGetOverRechargeGift(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        GetOverflowGiftStatusResponse response = Serializer.Deserialize<GetOverflowGiftStatusResponse>(ms);
        DataPool.Instance.mActiveManager.UpdateActPaymentGetOverRechargeGift(response);
    }

    /// <summary>
    /// Handles the overflow gift claim response. The result code is not checked here, so the
    /// manager gets both success and failure replies.
    /// </summary>
    public void OnResponseGetActPaymentOverRechargeGift(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        OverflowGiftResponse response = Serializer.Deserialize<OverflowGiftResponse>(ms);
        DataPool.Instance.mActiveManager.UpdateActPaymentOverRechargeGift(response);
    }

    /// <summary>
    /// Unlike the other aggregate handlers, list rebuilding is delegated to updataChargeActList,
    /// which must run before the button refresh that follows.
    /// </summary>
    public void OnResponseGetAllChargeActState(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        GetRechargeActStateResponse response = Serializer.Deserialize<GetRechargeActStateResponse>(ms);
        DataPool.Instance.mActiveManager.updataChargeActList(response);
        DataPool.Instance.mActiveManager.UpdateChargeActPanelViewBtn(); // 接到后更新按钮
        var mainUI = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
        if (mainUI.isVisable)
        {
            (mainUI as MainUI).ShowAllAcitivty(MainUIModel.ActType.actAllRechargeActStateType, arg);
            (mainUI as MainUI).SendAllRechargeActStateChild(); // 获取当前活动状态的二级菜单状态
        }
    }

    /// <summary>
    /// SendMessage invokes a method named InitView on every component of the panel's root
    /// GameObject, passing the response. If the panel is hidden, the response is discarded.
    /// </summary>
    public void OnResponseGetWeekMonthCardState(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        GetWeekMonthStatusResponse response = Serializer.Deserialize<GetWeekMonthStatusResponse>(ms);
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable)
            Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].mRoot.SendMessage("InitView", response);
    }

    /// <summary>
    /// Appointment data is stored regardless of which panel is open.
    /// </summary>
    public void OnResponseGetYuehui(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        AppointmentInfoResponse response = Serializer.Deserialize<AppointmentInfoResponse>(ms);
        DataPool.dataManager.InitServerData(response);
    }

    /// <summary>
    /// Forwards the result of using an intimacy item to the BookDataPanel component. If that panel
    /// is not visible, the result is dropped.
    /// </summary>
    public void OnResponseuseritem(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        UseIntimacyItemResponse response = Serializer.Deserialize<UseIntimacyItemResponse>(ms);
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BookDataDetailPanel].isVisable)
            Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BookDataDetailPanel].mRoot.GetComponent<BookDataPanel>().Useritemback(response);     
    }

    /// <summary>
    /// Same routing as OnResponseuseritem, but for the unlock-level response.
    /// </summary>
    public void OnResponselockitem(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        UnLockIntimacyLvResponse response = Serializer.Deserialize<UnLockIntimacyLvResponse>(ms);
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BookDataDetailPanel].isVisable)
            Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BookDataDetailPanel].mRoot.GetComponent<BookDataPanel>().Lockitemback(response);
    }

    /// <summary>
    /// The lifelong card values are saved to RoleModel before the visibility check, so they persist
    /// even when the card panel is closed; only the panel refresh depends on visibility.
    /// </summary>
    public void OnResponseGetLongCardState(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        GetlifeLongStatusResponse response = Serializer.Deserialize<GetlifeLongStatusResponse>(ms);
        Singleton<RoleModel>.Instance.lifelonRec = response.lifelonRec;
        Singleton<RoleModel>.Instance.lifelonId = response.lifelong_card_status;
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable)
            Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].mRoot.SendMessage("FreshLifeCard", response);
    }

    /// <summary>
    /// A failed claim does nothing at all. On success, the tip is shown if the panel is open, and
    /// the state request brings a new reply into OnResponseGetWeekMonthCardState.
    /// </summary>
    public void OnResponseGetWeekMonthCardReward(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        WeekMonthResponse response = Serializer.Deserialize<WeekMonthResponse>(ms);
        if (response.result == ActivityResult.ACTIVITY_SUCCESS)
        {
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable)
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].mRoot.SendMessage("showRewardTip", response);
            GetInstance().SendGetWeekMonthCardState(); // 协议返回 重新获取数据
        } 
    }

    /// <summary>
    /// Lifelong counterpart of the week/month reward handler. A successful claim triggers a new
    /// lifelong state request, handled by OnResponseGetLongCardState, which also refreshes
    /// RoleModel.
    /// </summary>
    public void OnResponseGetLongCardReward(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        lifeLongResponse response = Serializer.Deserialize<lifeLongResponse>(ms);
        if (response.result == ActivityResult.ACTIVITY_SUCCESS)
        {
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable)
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].mRoot.SendMessage("showLifeCardRewardTip", response);
            GetInstance().SendGetLongCardState(); // 协议返回 重新获取数据
        } 
    }

    /// <summary>
    /// Only successful responses reach the panel, and no follow-up request is sent afterwards.
    /// </summary>
    public void OnResponseGetStageGiftActivity(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        SC_UpgradeGiftActivity response = Serializer.Deserialize<SC_UpgradeGiftActivity>(ms);
        if (response.result == ActivityResult.ACTIVITY_SUCCESS)
        {
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.UpgradeGiftActivityPanel].isVisable)
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.UpgradeGiftActivityPanel].mRoot.GetComponent<UpgradeGiftActivityPanel>().ReponseInit(response);
        }
    }

    /// <summary>
    /// Status replies go straight to the manager with no result check.
    /// </summary>
    public void OnResponseGetVipRechargeGiftState(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        GetVIPRechargeGiftStatusResponse response = Serializer.Deserialize<GetVIPRechargeGiftStatusResponse>(ms);
        DataPool.Instance.mActiveManager.UpdateActVipView(response);
    }

    /// <summary>
    /// On success, the reward is shown and the VIP status is requested again, so the view is
    /// redrawn by OnResponseGetVipRechargeGiftState.
    /// </summary>
    public void OnResponseGetVipRechargeGift(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        VipRechargeGiftResponse response = Serializer.Deserialize<VipRechargeGiftResponse>(ms);
        if (response.result == ActivityResult.ACTIVITY_SUCCESS)
        {
            DataPool.Instance.mActiveManager.showActVipReward();
            GetInstance().SendGetVIPRechargeGiftStatesPacket(); // 协议返回 重新获取数据
        } 
    }

    /// <summary>
    /// With a nonzero cost_rmb, role_buy is scanned in order. The first entry whose buy is not 1
    /// initializes the panel if it is visible, sets is_first_recharge to 1, and returns. For
    /// example, buy values [1, 0, 1] stop at the second entry. If every entry is 1, or role_buy is
    /// empty, no view is drawn and all charge activity states are requested instead. A cost_rmb of
    /// 0 skips the scan and only initializes the visible panel.
    /// </summary>
    public void OnResponseGetGrowUpFundStates(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        GetGrowUpFundStatusResponse response = Serializer.Deserialize<GetGrowUpFundStatusResponse>(ms);
        if (response.cost_rmb != 0)
        {
            foreach (var item in response.role_buy)
            {
                if (item.buy != 1) // 有一个未购买
                {
                    if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].isVisable)
                        Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].mRoot.SendMessage("InitView", response);
                    // This flag is set whenever an unbought entry is found with a nonzero cost,
                    // even when the panel is hidden.
                    DataPool.Instance.acountInfo.is_first_recharge = 1;
                    return;
                }
            }
            // 全部购买了
            GetInstance().SendGetAllChargeActivityPacket(); // 协议返回 重新获取数据
        }
        else
        {
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].isVisable)
            {
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].mRoot.SendMessage("InitView", response);
            }
        }
    }

    /// <summary>
    /// On a successful claim, the tip is shown and fund states are requested again; the reply
    /// re-enters OnResponseGetGrowUpFundStates.
    /// </summary>
    public void OnResponseGetGrowUpFund(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        GrowUpFundResponse response = Serializer.Deserialize<GrowUpFundResponse>(ms);
        if (response.result == ActivityResult.ACTIVITY_SUCCESS)
        {
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].isVisable)
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].mRoot.SendMessage("showRewardTip");
            GetInstance().SendGetGrowUpFundStatesPacket(); // 协议返回 重新获取数据
        } 
    }

    /// <summary>
    /// Forwards the status to the luck gift panel only while it is visible.
    /// </summary>
    public void OnResponseGetLuckGiftState(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        GetLuckPackageStatusResponse response = Serializer.Deserialize<GetLuckPackageStatusResponse>(ms);
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Luck_Gift].isVisable)
            Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Luck_Gift].mRoot.SendMessage("InitView", response);
    }

    /// <summary>
    /// Builds a reward with only the diamond amount set and opens a reward panel, with no
    /// visibility check. The status is then requested again so the luck gift panel can update.
    /// </summary>
    public void OnResponseGetLuckGiftDiamond(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        LuckDiamondResponse response = Serializer.Deserialize<LuckDiamondResponse>(ms);
        if (response.result == ActivityResult.ACTIVITY_SUCCESS)
        {
            CommonReward commonReward = new CommonReward();
            commonReward.diamond = response.diamond;
            Singleton<SceneMgr>.Instance.CreateCommandPanel(commonReward, null);
            GetInstance().SendGetLuckPackageStatusPacket(); // 协议返回 重新获取数据
        } 
    }

    /// <summary>
    /// The package claim passes true to showRewardTip, unlike the diamond claim, which uses the
    /// generic reward panel.
    /// </summary>
    public void OnResponseGetLuckGiftPackpage(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        LuckPackageResponse response = Serializer.Deserialize<LuckPackageResponse>(ms);
        if (response.result == ActivityResult.ACTIVITY_SUCCESS)
        {
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Luck_Gift].isVisable)
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Luck_Gift].mRoot.SendMessage("showRewardTip", true);
            GetInstance().SendGetLuckPackageStatusPacket(); // 协议返回 重新获取数据
        } 
    }

    /// <summary>
    /// The same GetRechargeGiftResponse type also serves the diamond variant below; only the target
    /// panel differs.
    /// </summary>
    public void OnResponseGetRechargeGift(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        GetRechargeGiftResponse response = Serializer.Deserialize<GetRechargeGiftResponse>(ms);
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.LimitRecharge].isVisable)
            Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.LimitRecharge].mRoot.SendMessage("InitView", response);
    }

    /// <summary>
    /// Routes to the accumulated recharge diamond panel instead of LimitRecharge.
    /// </summary>
    public void OnResponseGetRechargeGiftDiamond(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        GetRechargeGiftResponse response = Serializer.Deserialize<GetRechargeGiftResponse>(ms);
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Accumulat_Recharge_Diamond].isVisable)
            Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Accumulat_Recharge_Diamond].mRoot.SendMessage("InitView", response);
    }

    /// <summary>
    /// On success, the LimitRecharge tip is shown and the recharge gift state is requested again.
    /// </summary>
    public void OnResponseGetRechargeGiftItem(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        RechargeGiftItemResponse response = Serializer.Deserialize<RechargeGiftItemResponse>(ms);
        if (response.result == ActivityResult.ACTIVITY_SUCCESS)
        {
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.LimitRecharge].isVisable)
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.LimitRecharge].mRoot.SendMessage("showRewardTip");
            GetInstance().SendRechargeGiftMessage();
        } 
    }

    /// <summary>
    /// Diamond counterpart: on success, it shows the tip on the diamond panel and re-requests the
    /// diamond recharge gift state.
    /// </summary>
    public void OnResponseGetRechargeGiftItemDiamond(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        RechargeGiftItemResponse response = Serializer.Deserialize<RechargeGiftItemResponse>(ms);
        if (response.result == ActivityResult.ACTIVITY_SUCCESS)
        {
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Accumulat_Recharge_Diamond].isVisable)
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Accumulat_Recharge_Diamond].mRoot.SendMessage("showRewardTip");
            GetInstance().SendRechargeGiftDiamondMessage();
        } 
    }

    /// <summary>
    /// Maps act_id to a build activity type: 55 is gold, 56 is diamond soul, 57 is diamond equip
    /// and 58 is rate soul. For act_id 57, the main UI refreshes actBuildDiamondEquipType. Any
    /// other id leaves actNoneType and skips the main UI.
    /// </summary>
    public void OnResponseGetActBuild(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        GetActBuildResponse response = Serializer.Deserialize<GetActBuildResponse>(ms);
        // 刷新主界面活动list中某个活动的信息
        MainUIModel.ActType type = MainUIModel.ActType.actNoneType;// 设置标示
        if (response.act_id == 55)
        {
            type = MainUIModel.ActType.actBuildGoldType;
        }
        else if (response.act_id == 56)
        {
            type = MainUIModel.ActType.actBuildDiamondSoulType;
        }
        else if (response.act_id == 57)
        {
            type = MainUIModel.ActType.actBuildDiamondEquipType;
        }
        else if (response.act_id == 58)
        {
            type = MainUIModel.ActType.actBuildRateSoulType;
        }
        else
        {
            type = MainUIModel.ActType.actNoneType;
        }

        if (type != MainUIModel.ActType.actNoneType)
        {
            var mainUI = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (mainUI.isVisable)
                (mainUI as MainUI).ShowAllAcitivty(type, arg);
        }
        // Runs for every act_id, including unmapped ones, so the manager always sees the build
        // response.
        DataPool.Instance.mActiveManager.UpdateBuildView(response);
    }

    /// <summary>
    /// The main UI receives the raw bytes before deserialization, then the decoded state goes to
    /// the daily recharge panel if it is visible.
    /// </summary>
    public void OnResponseGetDailyRechargeState(object arg)
    {
        var show = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
        if (show.isVisable)
            (show as MainUI).ShowAllAcitivty(MainUIModel.ActType.actDailyTotalRechargeGiftType, arg);
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        GetDailyTotalRechargeGiftResponse response = Serializer.Deserialize<GetDailyTotalRechargeGiftResponse>(ms);
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge].isVisable)
            Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge].mRoot.SendMessage("InitView", response);
    }

    /// <summary>
    /// The diamond variant skips the main UI and only feeds its own panel.
    /// </summary>
    public void OnResponseGetDailyRechargeStateDiamond(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        GetDailyTotalRechargeGiftResponse response = Serializer.Deserialize<GetDailyTotalRechargeGiftResponse>(ms);
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge_Diamond].isVisable)
            Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge_Diamond].mRoot.SendMessage("InitView", response);

    }

    /// <summary>
    /// On success, the tip is shown and the daily recharge state is requested again; the reply
    /// re-enters OnResponseGetDailyRechargeState.
    /// </summary>
    public void OnResponseGetDailyRechargeGift(object arg)
    {
        byte[] buffer = (byte[])arg;
        Stream ms = new MemoryStream(buffer);
        DailyRechargeGiftResponse response = Serializer.Deserialize<DailyRechargeGiftResponse>(ms);
        if (response.result == ActivityResult.ACTIVITY_SUCCESS)
        {
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge].isVisable)
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge].mRoot.SendMessage("showRewardTip");
            GetInstance().SendGetDailyRechargeStatePacket();
        } 
    }
}
}
