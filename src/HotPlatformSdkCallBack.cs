/*
 * Holds static callbacks for platform SDK events. After a payment, OnPayFinish re-requests state
 * for each recharge activity whose panel is visible in the current scene. It always requests the
 * VIP first-recharge state, refreshes the upgrade-gift panel when that panel is shown, and sends
 * two cache packets. Switching account and logging out both restart the game.
 */
using Core;
using UnityEngine;
public class HotPlatformSdkCallBack
{
    public static void OnPayFinish()
    {
        //每日累充--- 只有打开面板才请求
        if (SceneMgr.Instance.current.panels[PANEL_ID.Actpayment_Daily_Recharge_Gift].isVisable)
            GGameMsgProcess.GetInstance().SendGetActPaymentDailyRechargeGift();

        //成长基金
        if (SceneMgr.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].isVisable)
            GGameMsgProcess.GetInstance().SendGetGrowUpFundStatesPacket();

        //惊喜礼包
        if (SceneMgr.Instance.current.panels[PANEL_ID.ChargeAct_Luck_Gift].isVisable)
            GGameMsgProcess.GetInstance().SendGetLuckPackageStatusPacket();
        //VIP首充--调用扣费监听会造成 打开礼包界面会使礼包购买失败--内部会判断是否相等
        GGameMsgProcess.GetInstance().SendGetVIPFirstPacket();
        //单笔充值
        if (SceneMgr.Instance.current.panels[PANEL_ID.SingelRechargePanel].isVisable)
            GGameMsgProcess.GetInstance().SendGetActSingleRecharge();
        // This check and the ones below follow the same pattern: a request is sent only if that
        // activity's panel is visible. The week/month card request and the long card request both
        // depend on the same week/month card panel.
        if (SceneMgr.Instance.current.panels[PANEL_ID.singelRechargeDiamondPanel].isVisable)
            GGameMsgProcess.GetInstance().SendGetActSingleRechargeDiamond();

        //4400---连续充值
        if (SceneMgr.Instance.current.panels[PANEL_ID.ContinuousRechargePanel].isVisable)
            GGameMsgProcess.GetInstance().SendGetActContinuousRecharge();
        //5214---月卡周卡
        if (SceneMgr.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable)
            GGameMsgProcess.GetInstance().SendGetWeekMonthCardState();
        //5218---长期卡
        if (SceneMgr.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable)
            GGameMsgProcess.GetInstance().SendGetLongCardState();

        //充值大盒子
        if (SceneMgr.Instance.current.panels[PANEL_ID.LimitRecharge].isVisable)
            GGameMsgProcess.GetInstance().SendRechargeGiftMessage();

        Debug.LogError("HotPlatformSdkCallBack.OnPayFinish....");
        ////升阶礼包
        if (SceneMgr.Instance.current.panels[PANEL_ID.UpgradeGiftActivityPanel].isVisable)
        {
            /// 请求本期和领取数据
            SceneMgr.Instance.current.panels[PANEL_ID.UpgradeGiftActivityPanel].mRoot.GetComponent<UpgradeGiftActivityPanel>().ShowRewardView();
            Debug.LogError("请求下一阶");
            // Reached only while the upgrade-gift panel is visible, after its reward view has been
            // shown.
            GGameMsgProcess.GetInstance().SendGetUpgradeGiftInfo();
        }


        // Two CachePacket messages, with type values 100 and 4, go out after every payment
        // whatever panels are open, each in a new packet object.
        CachePacket p = new CachePacket();
        p.data.type = 100;
        GameMain.Instance.Send(p);

        CachePacket p2 = new CachePacket();
        p2.data.type = 4;
        GameMain.Instance.Send(p2);
    }

    /// <summary>
    /// 切换账号成功回调
    /// </summary>
    public static void onSwitchAccountSuccess()
    {
        // Switching account and logging out are handled the same way, with a full game restart.
        GameMain.Instance.GameReStart();
    }

    /// <summary>
    /// 退出游戏成功回调
    /// </summary>
    public static void onLogoutSuccess()
    {
        GameMain.Instance.GameReStart();
    }
}
