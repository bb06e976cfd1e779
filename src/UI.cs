/*
 * Holds a table of string paths for panels and item prefabs, grouped by feature, and a few helpers
 * that sort panels into display layers and classify scenes. GetLayer ranks a PANEL_ID by comparing
 * its integer value against fixed cut points and returns the matching entry of Layer. IsSameLayer
 * and IsLayerCover both build on GetLayer, and each logs an error without stopping when an id
 * falls outside every range. IsSystemScene counts every scene as a system scene except five listed
 * ones. Every path field except TimeLimitMachinePanel is a mutable static shared by the whole
 * process, so a reassignment anywhere is seen by every later reader.
 */
using UnityEngine;

/// <summary>
/// UI is a plain class rather than a static class, so it can be instantiated, although every member
/// shown is static and is reached as UI.Name.
/// </summary>
public class UI
{
    /// <summary>
    /// This is the only const here, so its value is copied into each referencing assembly at
    /// compile time; changing it requires recompiling callers, while every static string field
    /// below can be reassigned at run time.
    /// </summary>
    public const string TimeLimitMachinePanel = "Jianzao/TimeLimitMachinePanel";

    /// <summary>
    /// A static field, so one value is shared by every reader for the life of the process; it
    /// starts at Vector3.zero and nothing in this class assigns it.
    /// </summary>
    public static Vector3 sv_PosSelectSoulModulePanle = Vector3.zero;
    /// <summary>
    /// Paired with the position above and likewise a shared static that starts at Vector2.zero; no
    /// method in this class writes it.
    /// </summary>
    public static Vector2 sv_offsetSelectSoulModulePanle = Vector2.zero;
    /// <summary>
    /// 各层级枚举界限
    /// </summary>
    public static int[] Layer = { 100, 200, 250, 300 };

    /// <summary>
    /// Tests the enum's integer value against the ascending cut points 38, 143, 145 and 195 and
    /// returns the matching entry of Layer. Each test only needs an upper bound because smaller
    /// values have already returned, so the checks must stay in this order. Traced values: 37 gives
    /// Layer[0] (100), 38 through 142 give Layer[1] (200), 143 and 144 give Layer[2] (250), and 145
    /// through 194 give Layer[3] (300). A negative value cast to PANEL_ID falls into the first
    /// range.
    /// </summary>
    public static int GetLayer(PANEL_ID panelId)
    {
        // Layer is read by index on every call, so replacing an element of the public array
        // changes the result of every later call; the array must keep at least four entries or the
        // higher branches throw IndexOutOfRangeException.
        if ((int)panelId < 38)
            return Layer[0];

        if ((int)panelId < 143)
            return Layer[1];

        // Only the two ids 143 and 144 fall in this narrow band.
        if ((int)panelId < 145)
            return Layer[2];

        // Here 194 is the last id that still gets a layer; 195 drops through to the marker below.
        if ((int)panelId < 195)
            return Layer[3];

        // int.MinValue serves as the not-found marker that both helpers below check for; it sorts
        // below every layer value, which decides the outcome of IsLayerCover when one id is out of
        // range.
        return int.MinValue;
    }

    /// <summary>
    /// Compares the layer values of the two panels, not the ids themselves, so ids 40 and 120 count
    /// as the same layer because both map to 200.
    /// </summary>
    public static bool IsSameLayer(PANEL_ID id1, PANEL_ID id2)
    {
        int layer1 = GetLayer(id1);
        // The error is logged, not thrown; the method goes on with int.MinValue as this panel's
        // layer.
        if (layer1 == int.MinValue)
            UnityEngine.Debug.LogError("this ?!");
        // The second id is checked on its own, so a call with two out-of-range ids logs the error
        // twice.
        int layer2 = GetLayer(id2);
        if (layer2 == int.MinValue)
            UnityEngine.Debug.LogError("this ?!");
        // Two out-of-range ids both carry int.MinValue and therefore compare equal here, so the
        // method returns true for them.
        if (layer1 == layer2)
            return true;
        return false;
    }

    /// <summary>
    /// 判断id1面板层是否被id2面板层覆盖
    /// </summary>
    public static bool IsLayerCover(PANEL_ID id1, PANEL_ID id2)
    {
        // Returns true only when id1's layer value is strictly greater than id2's. Example: id1 =
        // 150 maps to 300 and id2 = 10 maps to 100, so the result is true; swapping the arguments
        // gives false.
        int layer1 = GetLayer(id1);
        // Logging does not stop the call. An out-of-range id1 carries int.MinValue, which is never
        // greater than any other value, so the result is then false.
        if (layer1 == int.MinValue)
            UnityEngine.Debug.LogError("this ?!");
        int layer2 = GetLayer(id2);
        // An out-of-range id2 carries int.MinValue, so any id1 inside a range yields true against
        // it.
        if (layer2 == int.MinValue)
            UnityEngine.Debug.LogError("this ?!");
        // Because the test is strictly greater-than, two panels in the same band never report
        // covering each other in either order.
        if (layer1 > layer2)
            return true;
        return false;
    }

    /// <summary>
    /// Works by exclusion: it returns false only for the five scenes listed and true for every
    /// other SceneId, including any enum member not named here and any out-of-range integer cast to
    /// SceneId.
    /// </summary>
    public static bool IsSystemScene(SceneId sceneId)
    {
        // The conditions are joined with &&, so evaluation stops at the first excluded scene it
        // matches; their order does not change the result.
        return (sceneId != SceneId.ReadyFightScene &&
                sceneId != SceneId.FightScene &&
                sceneId != SceneId.EndScene &&
                sceneId != SceneId.BossReadyFightScene &&
                sceneId != SceneId.GuildReadyFightScene);
    }

    /// <summary>
    /// A folder-style value with no trailing slash, so anything that joins a file name to it has to
    /// add the separator itself.
    /// </summary>
    public static string _2DUIPath = "UI/2DUI";

    //=============================================
    public static string systemCommonPanelPath = "UI/PublicPanel";
    /// <summary>
    /// This entry and the three after it are bare names with no folder, while systemCommonPanelPath
    /// just above holds a folder.
    /// </summary>
    public static string RewardPanel = "huodewupinjiemian";//获得物品
    public static string RoleLevelChangeTipPanel = "LevelUpTipPanel";
    public static string GetSoulPanel = "GetSoulPanel";
    public static string UnLockChapterPanel = "UnLockChapter";
    /// <summary>
    /// Spells out the same folder as systemCommonPanelPath literally instead of building on it, so
    /// renaming that folder means editing both strings.
    /// </summary>
    public static string ReminderPanelPath = "UI/PublicPanel/ReminderPanel";

    //=============================================
    public static string battlePanelPath = "battle/UI";

    //=============================================
    public static string systemPanelPath = "UI";
    /// <summary>
    /// Unlike systemPanelPath just above, this value already begins with the "UI/" segment.
    /// </summary>
    public static string JuqingPath = "UI/Juqing/juqing";

    //==============================================
    public static string ResourceUpdate = "LoginPanel/ResourceUpdatePanel";
    /// <summary>
    /// The login paths here sit under "LoginPanel/" with no "UI/" prefix, so they are rooted
    /// differently from the entries that carry one.
    /// </summary>
    public static string PlatformLoginUI = "LoginPanel/ReadyLinkPtScene_ReadyLinkPt_LoginPt";
    public static string ServerListUI = "LoginPanel/ReadyLinkGameScene_ReadyLinkGame_ServerListPanel";
    public static string SelectRoleUI = "LoginPanel/ReadyLinkGameScene_ReadyLinkGame_SelectRolePanel";

    public static string SelectRoleItem = "LoginPanel/CurRoleName";
    public static string GameCounselPanel = "LoginPanel/GameCounselPanel";
    /// <summary>
    /// The three loading-stage values share one base name and differ only in the trailing digit _1,
    /// _2 or _3; only the field names tell which stage each one is.
    /// </summary>
    public static string BeforeLoadingPanelAnimation = "LoginPanel/kaiguanmenFX_1";
    public static string LoadingPanel = "LoginPanel/kaiguanmenFX_2";
    public static string AfterLoadingPanelAnimation = "LoginPanel/kaiguanmenFX_3";
    /// <summary>
    /// These two waiting paths share a prefix and differ only in their final word.
    /// </summary>
    public static string Common_WaitingForNetResponse = "LoginPanel/common_WaitingForNetResponse";
    public static string Common_WaitingForIOS = "LoginPanel/common_WaitingForIOS";
    public static string commonReconnectPath = "LoginPanel/common_reconnect";

    //=============================================
    //  MainScene_MainUI: 主界面
    //=============================================
    public static string MainScene_MainUI = "MainUI/MainUI2";
    /// <summary>
    /// The MainUI item paths carry the "UI/" prefix, which MainScene_MainUI above lacks, so the two
    /// kinds of string do not share a root.
    /// </summary>
    public static string MainUIItem = "UI/MainUI/MainUIItem";
    public static string MainUIBanner = "UI/MainUI/MainUIBanner";
    public static string MainUIHotBtn = "UI/MainUI/MainUIHotBtn";
    public static string MainUI_YuehuiLock = "UI/MainUI/MainUI_YuehuiLock";
    public static string MainUI_YiliaoLock = "UI/MainUI/MainUI_YiliaoLock";

    //=============================================
    //  MainScene_Announcement 
    //=============================================
    public static string announcement = "MainUI/announcement";
    //=============================================
    //  SetPanel: 设置界面
    //=============================================
    public static string SetPanel_RolerHeadK = "UI/Gerenshezhi/SetPanel";//设置界面
    public static string SystemSetPanelOld = "UI/Gerenshezhi/systemSetPanelOld";
    /// <summary>
    /// Declared within the settings group, but its value sits under UI/PublicPanel/ rather than
    /// UI/Gerenshezhi/.
    /// </summary>
    public static string FocusOnFacebookPanel = "UI/PublicPanel/FocusOnFacebookPanel";
    //=============================================
    //  MONEYPANEL: 货币管理
    //=============================================
    public static string MainScene_MoneyPanel = "RoleInfoPanel/MainScene_MoneyPanel";
    public static string RENLEVELPay = "UI/VIPPanel/RENLEVELPay";
    public static string DuihuanmaPanel = "UI/Gerenshezhi/duihuanmaPanel";
    public static string TouxiangtihuanPanel = "UI/Gerenshezhi/touxiangtihuanPanel";
    public static string QuitPanel = "UI/Gerenshezhi/QuitPanel";
    public static string FacebookPanel = "UI/PublicPanel/FacebookPanel";
    /// <summary>
    /// The field is named BinDingBtn, but its value ends in BindingPanel; the value is what counts.
    /// </summary>
    public static string BinDingBtn = "UI/PublicPanel/BindingPanel";
    //=============================================
    //  CHATPANEL: 聊天界面
    //=============================================
    public static string ChatPanel = "ChatPanel/liaotianjiemian";

    //=============================================
    //  SetNamePanel: 更换名称
    //=============================================
    public static string SetNamePanel = "Gerenshezhi/setnamePanel";

    //=============================================
    //  VipPanel: vip界面
    //=============================================
    public static string VipPanel = "VIPPanel/VIPPanel";

    //=============================================
    //  WEALPANEL: 福利界面
    //=============================================
    public static string WEALPANEL = "Fuli/WEALPANEL";
    /// <summary>
    /// The WEALPANEL child paths sit one folder deeper than WEALPANEL itself, under Fuli/qiandao,
    /// Fuli/jijin and Fuli/bujizhan.
    /// </summary>
    public static string WEALPANEL_QianDao = "Fuli/qiandao/qiandaojiemian";
    public static string WEALPANEL_VipQianDao = "Fuli/qiandao/vipqiandao";
    public static string WEALPANEL_JiJin = "Fuli/jijin/jijin";
    public static string WEALPANEL_JiJin_Buy = "Fuli/jijin/jijingoumaiK";
    public static string WEALPANEL_BuGei = "Fuli/bujizhan/bujizhan";

    /// <summary>
    /// The three child bonus values below start with a lowercase bonus_, which does not match the
    /// capitalised Bonus_ field names.
    /// </summary>
    public static string BonusPanel = "Fuli/bonusPanel";
    public static string Bonus_OnlineGiftPanel = "Fuli/bonus_onlineGiftPan";
    public static string Bonus_SevenDaysPanel = "Fuli/bonus_7DaysPan";
    public static string Bonus_LevelUpPanel = "Fuli/bonus_levelUpPan";
    //=============================================
    //  NoticePanel: 公告界面
    //=============================================
    public static string NoticePanel = "LoginPanel/noticePanel";

    //=============================================
    //  ActivityPanel: 活动界面
    //=============================================
    public static string ActivityPanel = "Fuli/huodongPanel";
    /// <summary>
    /// Differs from ActivityPanel only by the trailing 2, so the two strings must not be confused
    /// when matching paths.
    /// </summary>
    public static string ActivityPanel2 = "Fuli/huodongPanel2";
    public static string Activity_DoublePanel = "Fuli/doublePanel";
    public static string Activity_DialPanel = "Fuli/zhuanpangPanel";
    public static string Activity_LimitedTime_Exchange = "Fuli/xianshiduihuanPanel";
    public static string Activity_LimitedTime_Buying = "Fuli/xianshimiaoshaPanel";
    public static string Activity_LimitedTime_GroupBuying = "Fuli/xianshituangouPanel";
    public static string Activity_BuyOneFreeOne = "Fuli/maiyisongyiPanel";
    /// <summary>
    /// These three fields are numbered 1 to 3, while their values use unrelated names, so the
    /// number in the field name is the only link between them.
    /// </summary>
    public static string Activity_Recharge_To_Send_Gifts_1 = "Fuli/chongzhisonghaoliPanel";
    public static string Activity_Recharge_To_Send_Gifts_2 = "Fuli/nihuaqianPanel";
    public static string Activity_Recharge_To_Send_Gifts_3 = "Fuli/chongdeduo";
    public static string Activity_Fund = "Fuli/huikuiyonghu";
    public static string Activity_QiRi = "Fuli/qiridengluPanel";
    public static string Activity_UpLevel = "Fuli/upLevelPanel";
    /// <summary>
    /// The four build-discount values share the buildDiscountPanelFor prefix; the two fields named
    /// Diamond point at values ending in Soul and Equip, and the Rate field at SoulRate.
    /// </summary>
    public static string Activity_Build_Gold = "Fuli/buildDiscountPanelForGold";
    public static string Activity_Build_Diamond_Soul = "Fuli/buildDiscountPanelForSoul";
    public static string Activity_Build_Diamond_Equip = "Fuli/buildDiscountPanelForEquip";
    public static string Activity_Build_Rate_Soul = "Fuli/buildDiscountPanelForSoulRate";
    public static string Activity_Limit_Arena = "Fuli/limitCompetitionPanel";
    public static string Activity_Exclusive_Exchange = "Fuli/exclusiveExchangePanel";

    //=============================================
    //  ActivityPaymentPanel: 活动充值界面
    //=============================================
    public static string ActivityPaymentPanel = "Fuli/disposablePanel";
    public static string ActPayment_Daily_Recharge_Gift_Panel = "Fuli/meirilibaoPanel";
    public static string ActPayment_First_Recharge_Gift_Panel = "Fuli/shouchonglibaoPanel";
    /// <summary>
    /// The three first-recharge values share one base and differ only in the suffix (none, _HK,
    /// _RENLEVEL), so a string comparison against the base value does not match the suffixed ones.
    /// </summary>
    public static string ActPayment_First_Recharge_Gift_Panel_HK = "Fuli/shouchonglibaoPanel_HK";
    public static string ActPayment_First_Recharge_Gift_Panel_RENLEVEL = "Fuli/shouchonglibaoPanel_RENLEVEL";
    public static string ActPayment_Over_Recharge_Gift_Panel = "Fuli/chaozhilibaoPanel";

    //=============================================
    //  UpgradeGiftActivityPanel: 等级礼券活动
    //=============================================
    public static string UpgradeGiftActivityPanel = "Fuli/UpgradeGiftActivityPanel";
    //=============================================
    //  ChargeActivityPanel： 充值活动
    //=============================================
    public static string ChargeActivityPanel = "Fuli/chargePanel";
    public static string ChargeAct_Week_Month_card = "Fuli/zhoukayuekaPanel";
    /// <summary>
    /// Shares its base name with ChargeAct_Week_Month_card but adds the UI/ prefix and an Item
    /// suffix.
    /// </summary>
    public static string zhoukayuekaItem = "UI/Fuli/zhoukayuekaItem";
    public static string ChargeAct_LifeLong_card = "Fuli/lifelongcardPanel";
    /// <summary>
    /// This is the only value in its group that ends with "/", so it works as a folder prefix:
    /// appending "x" gives "UI/Fuli/yuekaBanner/x" with no separator to add.
    /// </summary>
    public static string ChargeAct_Card_Banner = "UI/Fuli/yuekaBanner/";
    public static string DiamondDialPanel = "Fuli/DiamondDialPanel";
    /// <summary>
    /// Carries the UI/ prefix, which DiamondDialPanel just above does not.
    /// </summary>
    public static string DiamondDialRulePanel = "UI/Fuli/DiamondDialRulePanel";
    //=============================================
    //  UPJJPanel：成长基金
    //=============================================
    public static string ChargeAct_Grow_Up_Fund = "Fuli/UPJJPanel";
    //============================================ 
    //  leijichongzhiPanel: 累计充值
    //=============================================
    public static string ChargeAct_Accumulat_Recharge = "Fuli/leijichongzhiPanel";
    /// <summary>
    /// The Diamond variants in the accumulated, daily and single recharge groups each insert
    /// Diamond just before the trailing Panel of their base value.
    /// </summary>
    public static string ChargeAct_Accumulat_Recharge_Diamond = "Fuli/leijichongzhiDiamondPanel";
    //=============================================
    //  meirichongzhiPanel： 每日充值
    //=============================================
    public static string ChargeAct_Daily_Recharge = "Fuli/meirichongzhiPanel";
    public static string ChargeAct_Daily_Recharge_Diamond = "Fuli/meirichongzhiDiamondPanel";
    //=============================================
    //  xinyunlibaoPanel： 幸运礼包
    //=============================================
    public static string ChargeAct_Luck_Gift = "Fuli/xinyunlibaoPanel";
    //============================================ 
    //  singelRechargePanel: 单笔充值
    //=============================================
    public static string SingelRechargePanel = "Fuli/singelRechargePanel";
    /// <summary>
    /// The field name starts with a lowercase s, unlike SingelRechargePanel above, and the Singel
    /// spelling must be kept exactly in both when referring to them.
    /// </summary>
    public static string singelRechargeDiamondPanel = "Fuli/singelRechargeDiamondPanel";
    //============================================ 
    //  total24RechargePanel: 连续充值
    //=============================================
    public static string ContinuousRechargePanel = "Fuli/continuousRechargePanel";

    //============================================ 
    //  狂欢基金动态节日活动
    //=============================================
    public static string Carnival_Activity_Panel = "Fuli/CarnivalPanel";
    //============================================ 
    //  狂欢基金首冲键年华
    //=============================================
    public static string CarnivalAct_JiaNianHua_panel = "Fuli/jianianhuaPanel";
    //============================================ 
    //  最终大奖
    //=============================================
    public static string CarnivalAct_FinalReward_panel = "Fuli/zuizhongjiangliPanel";

    //============================================ 
    //  登录有礼
    //=============================================
    public static string Act_Login_Reward_Panel = "Fuli/LoginRewardPanel";

    //============================================ 
    //  限时充值
    //=============================================
    public static string LimitRecharge = "Fuli/LimitRewardPanel";

    //============================================ 
    //  飞宝
    //=============================================
    public static string Act_RENLEVEL_FB = "Fuli/ActivityPanel_RENLEVEL";

    //============================================ 
    //  概率ui
    //=============================================
    public static string ProbabilityTipPanel = "UI/Jianzao/ProbabilityTipPanel";

    //=============================================
    //  MainScene_ShopPanel: 商城界面
    //=============================================
    public static string MainScene_ShopPanel = "Shangcheng/MainScene_ShopPanel";

    //=============================================
    //  MainScene_BlackShopPanel: 黑市
    //=============================================
    public static string MainScene_BlackShopPanel = "Shangcheng/MainScene_BlackShopPanel";
    //=============================================
    //  MainScene_AreanShopPanel: 竞技商店
    //=============================================
    public static string MainScene_AreanShopPanel = "Shangcheng/MainScene_AreanShopPanel";
    //=============================================
    //  MainScene_TowerShopPanel: 隧道商店
    //=============================================
    public static string MainScene_TowerShopPanel = "Shangcheng/MainScene_TowerShopPanel";
    //=============================================
    //  MainScene_HuoXingShopPanel: 活星科技
    //=============================================
    public static string MainScene_HuoXingShopPanel = "Shangcheng/MainScene_huoxingkejiPanel";
    //=============================================
    // MainScene_MorraShopPanel: 石头剪刀布商店
    //=============================================
    public static string MainScene_MorraShopPanel = "Shangcheng/MainScene_MorraStorePanel";

    //=============================================
    // MainScene_GuildShopPanel: 公会商店
    //=============================================
    public static string MainScene_GuildShopPanel = "Shangcheng/MainScene_GuildStorePanel";

    //=============================================
    //  MainScene_MallPanel: 钻石商城
    //=============================================
    public static string MainScene_MallPanel = "Shangcheng/MallPanel";

    //=============================================
    //  MedicalPanel 医疗讨伐
    //=============================================
    public static string MedicalPanel = "Medical/MedicalPanel";
    public static string MedicalEntrancePanel = "Medical/MedicalEntrancePanel";
    /// <summary>
    /// The three Medical detail values carry the UI/ prefix, while the two panel paths above sit
    /// under Medical/ without it.
    /// </summary>
    public static string MedicalRule = "UI/Medical/MedicalRule";
    public static string MedicalHeroFrame = "UI/Medical/MedicalHeroFrame";
    public static string MedicalChapterItem = "UI/Medical/MedicalChapterItem";
    public static string MedicalItem = "UI/Medical/MedicalItem";

    //=============================================
    //  MainScene_TaskPanel: 任务界面
    //  MainScene_DailyTaskPanel: 每日任务
    //  MainScene_ArchivePanel: 成就
    //=============================================
    public static string MainScene_TaskPanel = "Renwu/MainScene_TaskPanel";
    public static string MainScene_DailyTaskPanel = "Renwu/MainScene_DailyTaskPanel";
    public static string MainScene_ArchivePanel = "Renwu/MainScene_ArchivePanel";

    //=============================================
    //  MainScene_JianZaoPanel: 建造界面
    //=============================================
    public static string MainScene_JianZaoPanel = "Jianzao/jianzaoPanel";
    /// <summary>
    /// These Jianzao/ panels share a folder with TimeLimitMachinePanel at the top of the class,
    /// which is const rather than a static field.
    /// </summary>
    public static string MainScene_SlotMachine = "Jianzao/SlotMachinePanel";
    public static string MainScene_PurChaseOne = "Jianzao/Purchase_onePanel";
    public static string MainScene_PurChaseTen = "Jianzao/Purchase_tenPanel";
    public static string MainScene_PurChaseVip = "Jianzao/Purchase_Vip_onePanel";
    public static string MainScene_JianZaoRewardPanel = "Jianzao/RewardItemShow";

    //=============================================
    //  MainScene_MORRAPANEL: 石头剪刀布
    //  MainScene_MORRA: 石头剪刀布
    //=============================================
    public static string MainScene_MORRAPANEL = "MorraUI/MorraPanel";
    /// <summary>
    /// All three Morra values share the MorraUI/ folder; the value for MainScene_MORRA has no Panel
    /// suffix.
    /// </summary>
    public static string MainScene_MORRAPKPANEL = "MorraUI/MorraPKPanel";
    public static string MainScene_MORRA = "MorraUI/Morra";
    //=============================================
    //  MainScene_MailPanel: 邮箱界面
    //=============================================
    public static string MainScene_MailPanel = "Youjian/MainScene_MailPanel";
    /// <summary>
    /// The field ends in Panel, but its value ends in MainScene_MailGetAllAttach without one.
    /// </summary>
    public static string MainScene_MailGetAllAttachPanel = "Youjian/MainScene_MailGetAllAttach";

    //=============================================
    //  MainScene_BagPanel: 背包界面
    //=============================================
    public static string MainScene_BagPanel = "Genaku/genakuPanel";
    public static string MainScene_ItemPanel = "Genaku/daojumianban";
    public static string MainScene_EquipPanel = "Genaku/zhuangbeimianban";
    public static string MainScene_FrgmentPanel = "Genaku/bujianmianban";
    public static string MainScene_DrawPanel = "Genaku/tuzhimianban";
    public static string MainScene_StrongFossilPanel = "Genaku/StrengthenMaterialPanel";
    public static string MainScene_UseConfirmPanel = "Genaku/shiyongjiemian";
    public static string MainScene_SellItemPanel = "Genaku/chushoujiemian";
    public static string MainScene_HeChengConfirmPanel = "Genaku/hechengjiemian";
    /// <summary>
    /// Equip_ResolvePanel drops the MainScene_ prefix its neighbours use, but it shares their
    /// Genaku/ folder.
    /// </summary>
    public static string Equip_ResolvePanel = "Genaku/fenjiemianban";

    public static string MainScene_SellAllDaoJuItems = "Genaku/ChushouItemPanel";

    public static string MainScene_DrawExchangePanel = "Genaku/DrawExchangePanel";
    public static string MainScene_StrongFossilExchangePanel = "Genaku/StrongFossilExchangePanel";

    //==================================================================\
    //  MainScene_ArenaPanel: 竞技场界面
    //=============================================
    public static string MainScene_ArenaPanel = "Jingji/jingjiPanel";
    public static string ArenaReportPopWindow = "Jingji/zhanbaoPanel";
    public static string Arena_Rule_Panel = "Jingji/rulePanel";
    /// <summary>
    /// Holds the same string as RankTipPanel further down, so the two fields compare equal although
    /// each can be reassigned separately.
    /// </summary>
    public static string ArenaTipPanel = "Paihangbang/RanktipsPanel";
    /// <summary>
    /// Stored under EndScene/ with a V2 suffix, like TowerWinPanel, WinPanel and LosePanel.
    /// </summary>
    public static string ArenaWinPanel = "EndScene/jingjiWinPanelV2";
    public static string RankLevelUpTipsPanel = "Jingji/rankLevelUpTipsPanel";
    /// <summary>
    /// Declared with the arena fields, but its value sits under Jiniang/.
    /// </summary>
    public static string SoulTipPanel = "Jiniang/SoultipsPanel";
    public static string QuickBeStrongPanel = "QuickBeStrong/QuickBeStrongPanel";
    //=============================================
    //  MainScene_SoulPanel: 武魂膜拜面板
    //=============================================
    public static string MainScene_SoulPanel = "Jiniang/jiniangjiemian";
    public static string MainScene_HeroDetailPanel = "Jiniang/jiniangshuxingjiemian";
    public static string MainScene_UpgradeEquipPanel = "Jiniang/zhuangbeiqianghuav2";
    public static string MainScene_UpdateEquipConfimPanel = "Jiniang/qianghuachenggong";
    public static string MainScene_ReplaceEquipPanel = "Jiniang/tihuan";
    /// <summary>
    /// Has the same final segment as TipsSkill further down but lacks its UI/ prefix, so the two
    /// strings are not equal.
    /// </summary>
    public static string NextSkillTipsPanel = "Jiniang/tipsSkill";
    public static string SoulAddAttributePanel = "UI/Jiniang/SoulAttributePanel";


    public static string UpgradeConfirm = "Jiniang/jinjietishi";
    public static string UpgradeConfirmResult = "Jiniang/jinjiechenggong";
    public static string ReformConfirmResult = "Jiniang/gaizaochenggong";
    /// <summary>
    /// Points into FXV2/, outside the Jiniang/ folder used by the values around it.
    /// </summary>
    public static string GetSoulPath = "FXV2/GetSoul";
    public static string OriginPanel = "Jiniang/huodetujin";
    public static string GetSoulOriginPanel = "Jiniang/GetSoulOriginPanel";
    /// <summary>
    /// Carries the UI/ prefix, which the Jiniang/ panel paths above it lack.
    /// </summary>
    public static string JiNengSoulOriginItem = "UI/Jiniang/JinengSoulOriginItem";

    //=============================================
    //  MainScene_mMotherShipInitPanel: 母舰初始界面
    //=============================================
    public static string MainScene_mMotherShipInitPanel = "Mujian/mujianjiemian";
    /// <summary>
    /// Most mother-ship sub-panels nest under Mujian/mujian/, one folder below
    /// MainScene_mMotherShipInitPanel.
    /// </summary>
    public static string MainScene_mCurMotherShipPanel = "Mujian/mujian/mujian"; //当前母舰
    public static string MainScene_shipSkillSlotUnLockPanel = "Mujian/mujian/unlockingTipsPanel";
    public static string MainScene_shipUpdateConditionPanel = "Mujian/mujian/shipSkillUpPanel";
    /// <summary>
    /// Uses Mujian/jineng/ rather than the Mujian/mujian/ folder of its neighbours.
    /// </summary>
    public static string MainScene_mMotherShipSkillPanel = "Mujian/jineng/mujianjineng";
    public static string MainScene_zhuangBeiPanel = "Mujian/mujian/mujianzhuangpeiPanel";
    public static string MainScene_zhidaoPanel = "Mujian/mujian/mujianzhizaoPanel";
    public static string MainScene_singleMuJianPanel = "Mujian/mujian/hechengTipsPanel";
    public static string MainScene_ShipEquipUsePanel = "Mujian/mujian/mujianzhuangbeitipsPanel";
    public static string ShipBuffTipPanel = "Mujian/mujian/shipBUffTipsPanel";
    public static string ShipRepairPanel = "Mujian/mujian/repairTipsPanel";
    /// <summary>
    /// One of two values in this group with the UI/ prefix; the other is ShipEquipClassDragItem.
    /// </summary>
    public static string CarrierBattleRulePanel = "UI/Mujian/mujian/CarrierBattleRule";
    public static string CarrierIllustratedPanel = "Mujian/mujian/CarrierIllustrated";
    /// <summary>
    /// Sits directly under Mujian/, not under Mujian/mujian/.
    /// </summary>
    public static string ShipSkillLevelUpPanel = "Mujian/shipSkillLevelUpPanel";
    public static string ShipEquipClassDragItem = "UI/Mujian/shipequipclass";

    //=============================================
    //  战斗开场门
    //=============================================
    public static string FightDoorPanel = "FightPanels/FightDoor";
    /// <summary>
    /// The two FightDoor items carry a UI/ prefix that FightDoorPanel lacks; Bootom is spelled the
    /// same in field and value and must be matched exactly.
    /// </summary>
    public static string FightDoorCenterItem = "UI/FightPanels/FightDoorCenterItem";
    public static string FightDoorBootomItem = "UI/FightPanels/FightDoorBootomItem";

    //=============================================
    //  BATTLE_MISSION: 副本初始界面
    //  BattleScene_TOWER: 斗塔界面
    //  BATTLE_DISCOVER: 发现界面
    //=============================================
    public static string BattlePanel = "BattleScene/BattlePanel";
    public static string FuBenInitPanel = "BattleScene/BATTLE_ECTYPEPanel";
    public static string EctypeChallegePanel = "BattleScene/Ectype/EctypeChallengePanel";
    /// <summary>
    /// Sits under BattleScene/Ectype/, while FocusOnFacebookPanel, which has similar naming, sits
    /// under UI/PublicPanel/.
    /// </summary>
    public static string FocusOnGooglePlayPanel = "BattleScene/Ectype/FocusOnGooglePlayPanel";
    public static string DoubleRewardTipsPanel = "BattleScene/DoubleRewardTipsPanel";
    public static string EventChallengPanel1 = "BattleScene/Event/EventChallengPanel1";
    public static string BoxRewardTipsPanel = "BattleScene/BoxRewardTipsPanel";
    /// <summary>
    /// The only value in this battle group that starts with UI/.
    /// </summary>
    public static string EventDoubelItem = "UI/BattleScene/Event/EventDoubelItem";
    public static string SweepPanel = "BattleScene/SweepPanel/SweepPanel";
    /// <summary>
    /// SweepPanel and SweepPanelV2 share a folder and differ only by the V2 suffix; the value of
    /// SweepResultPanel ends in SweepRewardPanel.
    /// </summary>
    public static string SweepPanelV2 = "BattleScene/SweepPanel/SweepPanelV2";
    public static string SweepResultPanel = "BattleScene/SweepPanel/SweepRewardPanel";
    public static string TowerInitShowPanel = "BattleScene/BATTLE_TOWERPanel";
    public static string BatteleScene_AreanUnitReport = "BattleScene/Tower/BatteleScene_AreanUnitReport";
    public static string TowerWinPanel = "EndScene/TowerWinPanelV2";

    //=============================================
    //  ExpeditionPanel: 远征界面
    //=============================================
    public static string ExpeditionPanel = "BattleScene/expeditionPanel";
    public static string ExpeditionReadyPanel = "BattleScene/expeditionSelectPanel";
    /// <summary>
    /// Holds exactly the same string as MainScene_SoulPanel, so both fields name one path, and
    /// reassigning one does not change the other.
    /// </summary>
    public static string ExpeditionChooseHeroPanel = "Jiniang/jiniangjiemian";
    public static string ExpeditionGoBackPanel = "BattleScene/expeditionGoBack";
    //=============================================
    //  BookPanel: 图鉴界面
    //=============================================
    public static string BookPanel = "Tujian/tujianPanel";
    public static string BookSoulDetialPanel = "Tujian/rolePanel";
    public static string BookSoulBreatkDetialPanel = "Tujian/photograpPanel";

    /// <summary>
    /// Declared in the BookPanel group, but these values sit under Yuehui/, not Tujian/.
    /// </summary>
    public static string BookDataPanel = "Yuehui/dataPanel";
    public static string BookDataDetailPanel = "Yuehui/datadetailPanel";
    /// <summary>
    /// Carries the UI/ prefix, unlike the two Yuehui/ values above.
    /// </summary>
    public static string BookDataRule = "UI/Yuehui/dataRule";
    //=============================================
    //  FriendPanel: 好友界面
    //  好友
    //=============================================

    public static string FriendPanel = "Friend/friendPanel";
    /// <summary>
    /// The Friend sub-panel values use their own names rather than the field names, so look up each
    /// value instead of inferring it from its field.
    /// </summary>
    public static string FriendPanel_FriendListPanel = "Friend/myfriendPanel";
    public static string FriendPanel_ApplyFriendPanel = "Friend/makefriendPanel";
    public static string FriendPanel_AddFriendPanel = "Friend/haoyoushengqingPanel";
    public static string FriendPanel_SearchFriendPanel = "Friend/findPanel";
    public static string FriendPanel_FriendInfoPanel = "Friend/chatList";
    //=============================================
    //  RankPanel: 排行界面
    //=============================================
    public static string RankPanel = "Paihangbang/paihangjiemian";
    public static string RankPanel_RealTimePanel = "Paihangbang/jingjishishiPanel";
    public static string RankPanel_MeiRiPanel = "Paihangbang/jingjimeiriPanel";
    public static string RankPanel_ZongZhanLi = "Paihangbang/zongZhanLi";
    public static string RankPanel_JiNiangZongXingShu = "Paihangbang/jiNiangXingShu";
    public static string RankPanel_GuildLevel = "Paihangbang/guildLevelRank";//公会成员等级排行
    public static string RankPanel_GuildCrystal = "Paihangbang/guildCrystalRank";//公会资源点数排行
    /// <summary>
    /// Same string as ArenaTipPanel above, so either field yields the same path.
    /// </summary>
    public static string RankTipPanel = "Paihangbang/RanktipsPanel";
    //=============================================
    //  GuildPanel: 公会界面
    //=============================================
    public static string GuildPanel = "Guild/GuildPanel"; //公会面板
    public static string Guild_noJoin_Panel = "Guild/Guild_noJoin_Panel";   //不加入公会
    public static string Guild_Join_Panel = "Guild/Guild_Join_Panel";       //加入公会
    public static string Guild_mine_Panel = "Guild/Guild_mine_Panel";       //我的公会
    public static string Guild_Activity_Panel = "Guild/Guild_Activity_Panel";//公会活动面板
    public static string Guild_Message_Panel = "Guild/Guild_Message_Panel"; //公会留言面板
    public static string Guild_Res_Def_Panel = "Guild/guild_def_pan";       //公会防守面板
    public static string Guild_Create_Panel = "Guild/Guild_Create_Panel";   //公会创建面板
    /// <summary>
    /// Holds the same string as Guild_Activity_Panel, so code that compares panel paths cannot tell
    /// the two fields apart.
    /// </summary>
    public static string Guild_Donate_Panel = "Guild/Guild_Activity_Panel"; //公会捐赠面板
    public static string Guild_guanli_Panel = "Guild/Guild_guanli_Panel";   //公会管理面板
    public static string Guild_Member_Panel = "Guild/Guild_Member_Panel";   //公会成员面板
    public static string Guild_Member_Info_Panel = "Guild/roleDetailsPanel";//公会成员信息面板
    public static string Guild_RandomList_Panel = "Guild/randomGuildPanel"; //公会随机列表面板
    public static string Guild_Invite_Panel = "Guild/guildInvitePanel";     //公会邀请面板
    public static string Guild_Search_Result_Panel = "Guild/seekGuildPanel";//公会搜素面板
    public static string Guild_Emblem_Panel = "Guild/huizhangPanel";        //公会徽章面板
    /// <summary>
    /// The guild resource war values use the guild_res_war/ folder rather than Guild/.
    /// </summary>
    public static string Guild_Res_War_Panel = "guild_res_war/guild_res_war_pan1";
    public static string Guild_Res_War_Info_Panel = "guild_res_war/guild_atc_pan";
    public static string Guild_Res_War_Choose_Hero_Panel = "guild_res_war/guild_res_war_heroSelect";
    public static string Guild_Member_Operate_panel = "Guild/OperateListPanel";

    /// <summary>
    /// Military paths sit under Military/, except MilitaryWinPanel under EndScene/ and
    /// MilitaryBattleRule, which starts with UI/.
    /// </summary>
    public static string MilitarySelectPanel = "Military/MilitarySelectPanel";
    public static string MilitaryMainPanel = "Military/MilitaryMainPanel";
    public static string MilitaryRegulationPanel = "Military/MilitaryRegulationPanel";
    public static string MilitarySelectPkHeroPanel = "Military/MilitarySelectPkHeroPanel";
    public static string MilitaryTipsPanel = "Military/MilitaryTipsPanel";
    public static string MilitaryRankPanel = "Military/MilitaryRankPanel";
    public static string MilitaryWinPanel = "EndScene/MilitaryWinPanel";
    public static string MilitaryBattleRule = "UI/Military/MilitaryBattleRule";

    //=============================================
    // HeadPortraitPanel: 更换头像界面
    //=============================================
    public static string HeadPortraitPanel = "UI/Gerenshezhi/touxiangtiaoK";
    /// <summary>
    /// Its value sits under UI/LoginPanel/, not UI/Gerenshezhi/ like HeadPortraitPanel above.
    /// </summary>
    public static string JiHuoMaPanel = "UI/LoginPanel/jihuoma";
    //=============================================
    // ConfirmPanel: 通用确认提示界面
    //=============================================
    public static string ConfirmPanelV2 = "UI/PublicPanel/ConfirmPanelV2";
    /// <summary>
    /// These public panel paths carry the UI/ prefix, which TipsPanelLogin below lacks; TipsPanel
    /// itself lives in UI/DragItem/Public, the same string as DragItem.commonPrePath.
    /// </summary>
    public static string ComInputPanel = "UI/PublicPanel/inputTip/comInputPan";
    public static string TipsPanel = "UI/DragItem/Public/tipsPanel";
    public static string CommonReadyQuit = "UI/PublicPanel/common_readyQuit";
    public static string TipsPanelLogin = "LoginPanel/TipsPanel";
    public static string AchievementTipsPanel = "UI/PublicPanel/AchievementTipsPanel";
    //=============================================
    //  UseEnergyPanel: 耐久度不能吃东西
    //=============================================
    public static string UseEnergyPanel = "UI/MainUI/UseEnergyPanel";

    //=============================================
    //  TipsSecretary: 小秘书
    //=============================================
    public static string TipsSecretary = "UI/PublicPanel/TipsSecretary";

    //=============================================
    //  TipsSkill: 技能提示
    //=============================================
    public static string TipsSkill = "UI/Jiniang/tipsSkill";

    //=============================================
    //  ChangeGirlPanel: 修改名字和性别
    //=============================================
    public static string ChangeGirlPanel = "ReadyFightScene/ChangeGirl";
    //=============================================
    //  SelectHeroPanel: 选择战斗界面
    //=============================================
    public static string SelectHeroPanel = "ReadyFightScene/SelectHeroPanelV2";

    //=============================================
    //  CarrierBattleResultsPanel: 母舰结算开战时
    //=============================================
    public static string CarrierBattleResultsPanel = "ReadyFightScene/CarrierBattleResultsPanel";
    //=============================================
    //  SelectMotherShipPanel: 选择足型舰界面
    //=============================================
    public static string SelectMotherShipPanel = "ReadyFightScene/SelectMotherShipPanelV2";
    //=============================================
    //  TOWER_SelectHeroPanel: 斗塔选择战斗界面
    //=============================================
    public static string Towerp_zhuzhanPanel = "ReadyFightScene/Towerp_zhuzhanPanel";
    /// <summary>
    /// The only path in the ready-fight group that starts with battle/UI/, which equals
    /// battlePanelPath followed by the ReadyFightScene/ folder used by its neighbours.
    /// </summary>
    public static string TowerTipsPanel = "battle/UI/ReadyFightScene/TowerTipsPanel";
    //=============================================
    //  防守阵型选择界面
    //  ToSaveDefendMatrix_SelectHerosPanel: 防守阵型选择武魂界面
    //=============================================
    public static string ToSaveDefendMatrix_SelectHerosPanel = "ReadyFightScene/ToSaveDefendMatrix_SelectHerosPanelV2";
    /// <summary>
    /// Sits under Mujian/mujian/ even though it is declared among the ready-fight and fight paths.
    /// </summary>
    public static string ShipBattlePanel = "Mujian/mujian/shipBattlePanel";
    public static string FightControlPanel = "FightScene/FightControlPanelV2";//战斗场景控制面板
    /// <summary>
    /// Of the FightScene values, the control and mother-ship panels end in V2, while
    /// ReadyToCarrierBattleInfoPanel has no suffix.
    /// </summary>
    public static string MotherShipPanel = "FightScene/MotherShipPanelV2";
    public static string ReadyToCarrierBattleInfoPanel = "FightScene/ReadyToCarrierBattleInfoPanel";

    //=============================================
    //  WinPanel: 战斗胜利界面
    //=============================================
    public static string WinPanel = "EndScene/WinPanelV2";
    /// <summary>
    /// Has no V2 suffix, unlike WinPanel just above.
    /// </summary>
    public static string WinLihuiPanel = "EndScene/WinLihuiPanel";
    //=============================================
    //  LosePanel: 战斗失败界面
    //=============================================
    public static string LosePanel = "EndScene/LosePanelV2";

    //=============================================
    //  剧情面板
    //=============================================
    public static string BatteleDialogPanel = "BattleScene/Boss_dialog";
    /// <summary>
    /// Carries the UI/ prefix, which BatteleDialogPanel above does not.
    /// </summary>
    public static string BatteleDialogSkipPanel = "UI/BattleScene/Boss_dialog_skip";
    //=============================================
    public static string GuildResWarFightPanel = "GuildBattle/GuildFightPanel";
    public static string GuildResWarResultPanel = "GuildBattle/guild_res_war_results";
    //=============================================
    //boss
    public static string BossFightPanelV2 = "boss/BossFightPanelV2";
    /// <summary>
    /// Every boss value lives under a lowercase boss/ folder; the fight and select-hero values keep
    /// V2 in both field and value.
    /// </summary>
    public static string BossSelectHeroPanelV2 = "boss/BossSelectHeroPanelV2";
    public static string BossRulePanel = "boss/BossRulePanel";
    public static string BossBuyMoralePanel = "boss/shiqi";
    public static string BossAwardPanel = "boss/choujiangPanel";

    public static string BossTimePanel = "boss/BossTimePanel";
    public static string BossOverPanel = "boss/jiesu";
    public static string BossLotteryPanel = "boss/BossLotteryPanel";
    public static string BossTalkDialogPanel = "boss/BossTalkDialogPanel";
    public static string BossRankPanel = "boss/BossRankPanel";
    public static string BossLotteryDescPanel = "boss/BossLotteryDescPanel";
    public static string BossWeakenPanel = "boss/BossWeakenPanel";
    //=============================================
    // 新手面板
    //=============================================
    public static string BatteleGuideTipPanel = "Fguide/guide_panelBig";
    public static string BatteleGuideMotherShipSkillPanel = "Fguide/motherShipSkillGuide";
    public static string BattleGetSoulPanel = "Fguide/tishikuang";
    //=============================================
    // 新手引导面板
    //=============================================
    public static string GuideTipPanel = "Guide/GuideTipPanel";
    /// <summary>
    /// The capitals CLICK in the field name do not appear in its value, GuideClickPanel.
    /// </summary>
    public static string GuideCLICKPanel = "Guide/GuideClickPanel";
    public static string SkipGuidePanel = "Guide/SkipGuidePanel";

    /// <summary>
    /// A nested class for item-level paths, reached as UI.DragItem.Name. It mixes three kinds of
    /// value: folder prefixes with no trailing slash (commonPrePath, prePath, preBattleScenePath,
    /// battlePrePath), bare names with no folder, and paths with one or more folders.
    /// </summary>
    public class DragItem
    {
        /// <summary>
        /// Equal to the folder part of UI.TipsPanel, so the two stay in step only if they are
        /// edited together.
        /// </summary>
        public static string commonPrePath = "UI/DragItem/Public";
        /// <summary>
        /// A bare name, as are the next five values; none of them contains "/", so on its own none
        /// names a folder.
        /// </summary>
        public static string MilitaryArrWinItemPanle = "MilitaryArrWinItemPanel";
        public static string daojukuang_list = "DropItemPanelListGrid";
        public static string daojukuang_list_v2 = "DropItemPanelListGridV2";
        public static string daojukuang = "DropItemGridTiny";
        public static string daojukuang_suipian = "suipian";
        public static string daojukuang_level = "Level";
        /// <summary>
        /// Unlike the bare names around it, this value carries a LoginPanel/ folder.
        /// </summary>
        public static string buttonTagItem = "LoginPanel/ButtonTagItem";
        /// <summary>
        /// prePath is the start of both commonPrePath and preBattleScenePath, each of which adds
        /// one more folder.
        /// </summary>
        public static string prePath = "UI/DragItem";
        public static string preBattleScenePath = "UI/DragItem/BattleScene";

        /// <summary>
        /// The VIP item values sit under VipPanel/, which differs in case from the VIPPanel/ folder
        /// of UI.VipPanel, so an ordinal string comparison treats the two folders as different.
        /// </summary>
        public static string vipPanel_dropItemRow = "VipPanel/itemRow";
        public static string vipPanel_dropItem = "VipPanel/itemIcon";
        public static string vipPanel_desc = "VipPanel/vip_privilege";
        //福利界面

        //季度馈赠
        public static string wealUnitPanel = "fuli/jijin/wealUnitPanel";
        /// <summary>
        /// The jijin values here start with a lowercase fuli/, while the panel fields in UI use
        /// Fuli/, so the folder strings differ under ordinal comparison.
        /// </summary>
        public static string aledayBugPanel = "fuli/jijin/lingquJJ";
        public static string goumaiJJ = "fuli/jijin/goumaiJJ";

        //福利 - 在线好礼
        public static string Bonus_OnlineGiftItem = "UI/Fuli/bonus_onlineGiftItem";
        /// <summary>
        /// This value and the next start with Bonus_, while Bonus_OnlineGiftItem above starts with
        /// a lowercase bonus_.
        /// </summary>
        public static string Bonus_SevenDaysItem = "UI/Fuli/Bonus_SevenDaysItem";
        public static string Bonus_LevelUpItem = "UI/Fuli/Bonus_LevelUpItem";

        public static string actExpenseGift = "UI/Fuli/ActExpenseGiftItemPanel";

        public static string actLimitedBuyItem = "UI/Fuli/LimitedBuyItem";

        public static string actLimitedTimeExchangeItem = "UI/Fuli/timeExchangePanelItem";

        public static string actRechargeAndExpenseGiftItem = "UI/Fuli/ActRechargeGiftItemPanel";

        public static string actExclusiveExchangeItem = "UI/Fuli/exclusiveExchangePanelItem";

        //成长基金
        public static string growUpFund = "UI/Fuli/growUpFundItem";
        //每日充值
        public static string dailyRecharge = "UI/Fuli/dailyRechargeItem";
        /// <summary>
        /// Here Diamond follows Item, while the accumulative and single recharge Diamond values
        /// place it before Item, so the names cannot be derived from one pattern.
        /// </summary>
        public static string dailyRechargeDiamond = "UI/Fuli/dailyRechargeItemDiamond";
        //累计充值
        public static string accumulativeRecharge = "UI/Fuli/accumulativeRechargeItem";
        public static string accumulativeRechargeDiamond = "UI/Fuli/accumulativeRechargeDiamondItem";
        //单笔充值
        public static string singelRechargeItem = "UI/Fuli/singelRechargeItem";
        public static string singelRechargeDiamondItem = "UI/Fuli/singelRechargeDiamondItem";
        //狂欢基金首冲键年华
        public static string carnivalRewardItem = "UI/Fuli/CarnivalRewardItem";
        //狂欢基金最终大奖
        public static string carnivalFinalRewardItem = "UI/Fuli/zuizhongjiangliItem";

        //-------------------------注册服条目样式-------------------------
        public static string CurServerGroupUnit = "LoginPanel/CurServerGroupUnit";
        /// <summary>
        /// Both server entries sit under LoginPanel/ with no UI/ prefix.
        /// </summary>
        public static string CurServerUnit = "LoginPanel/CurServerUnit";

        // ---------------------------黑市商店---------------------------
        public static string blackStoreItem_shu = "shangcheng/blackStoreItem_shu";
        /// <summary>
        /// Each store has a pair of values, a base item and a _shu variant, both under a lowercase
        /// shangcheng/ folder, while the store panels in UI use Shangcheng/.
        /// </summary>
        public static string blackStoreItem = "shangcheng/blackStoreItem";
        // ---------------------------竞技商店---------------------------
        public static string arenaStoreItem_shu = "shangcheng/arenaStoreItem_shu";
        public static string arenaStoreItem = "shangcheng/arenaStoreItem";
        // ---------------------------斗塔商店---------------------------
        public static string towerStoreItem_shu = "shangcheng/towerStoreItem_shu";
        public static string towerStoreItem = "shangcheng/towerStoreItem";
        // ---------------------------活星科技---------------------------
        public static string huoxingkejiStoreItem_shu = "shangcheng/huoxingkejiStoreItem_shu";
        public static string huoxingkejiStoreItem = "shangcheng/huoxingkejiStoreItem";
        //---------------------------猜拳商店---------------------------
        public static string morraStoreItem = "shangcheng/morraStoreItem";
        /// <summary>
        /// From the morra store on, the base item is declared before its _shu variant, the reverse
        /// of the store pairs above; the values pair up the same way.
        /// </summary>
        public static string morraStoreItem_shu = "shangcheng/morraStoreItem_shu";
        //---------------------------公会商店---------------------------
        public static string guildStoreItem = "shangcheng/guildStoreItem";
        public static string guildStoreItem_shu = "shangcheng/guildStoreItem_shu";
        #region 任务
        /// <summary>
        /// Task items use the renwutiao/ folder, not the Renwu/ folder of the task panels.
        /// </summary>
        public static string DailyTaskItem = "renwutiao/DailyTaskItem";
        public static string ArchiveItem = "renwutiao/ArchiveItem";
        #endregion 任务

        #region 邮箱
        /// <summary>
        /// Mail items use UI/Youjian/, which is the Youjian/ panel folder with a UI/ prefix added.
        /// </summary>
        public static string mailItem = "UI/Youjian/mailItem";
        public static string mailGetAllAttachItem = "UI/Youjian/mailGetAllAttachItem";
        #endregion 邮箱

        #region 背包
        /// <summary>
        /// Ends in Grid, the same final segment as bookItem_row and ShipSkillDetailGridRow, though
        /// each sits in a different folder.
        /// </summary>
        public static string daojuItem_row = "genaku/huoxingkeji/Grid";
        public static string daojuItem = "genaku/daoju_item";
        public static string zhuangbeiItem = "genaku/equip_item";
        public static string buJianItem = "genaku/bujian_item";
        public static string tuzhiItem = "genaku/tuzhi_item";
        #endregion 背包
        #region 竞技场
        public static string ArenaScene_ArenaUnit = "jingji/duishou";
        #endregion

        #region 魂师界面
        /// <summary>
        /// A lowercase jiniang/ folder, while the soul panels in UI use Jiniang/.
        /// </summary>
        public static string mSoulSkillGrid = "jiniang/jineng";
        public static string mSoulJingYanYaoShui = "jiniang/JingYanYaoShuiItem";
        public static string mSoulEquipReplaceItem = "jiniang/equipReplaceItem";
        #endregion 魂师界面
        #region 母舰

        public static string ShipShowGrid = "Mujian/mujianShowLihui";

        /// <summary>
        /// Row and cell values come in pairs: ShipSkillGridRow with ShipSkillGrid, and
        /// ShipSkillDetailGridRow with ShipSkillDetailGrid.
        /// </summary>
        public static string ShipSkillGridRow = "Mujian/heng1";
        public static string ShipSkillGrid = "Mujian/mujianjineng";

        public static string ShipGrid = "Mujian/mujianLihui";
        public static string ShipSkillDetailGridRow = "Mujian/Grid";
        public static string ShipSkillDetailGrid = "Mujian/shipSkillK";
        public static string ShipEquipDeBuffGrid = "Mujian/shipDebuff";
        public static string ShipEquipDeBuffGridTip = "Mujian/shipBuffData";

        #endregion
        #region 母舰装备界面
        /// <summary>
        /// The mother-ship equip items share the MujianEquip/ folder and the ShipEquipItem base;
        /// the value of ShipEquipItemSelect ends in ShipEquipSelectGrid instead.
        /// </summary>
        public static string ShipEquipItem = "MujianEquip/ShipEquipItem";
        public static string ShipEquipItemSelect = "MujianEquip/ShipEquipSelectGrid";
        public static string ShipEquipItem_HeCheng = "MujianEquip/ShipEquipItem_HeCheng";
        public static string ShipEquipItem_Arrow = "MujianEquip/ShipEquipItem_Arrow";
        public static string ShipEquipItem_Num = "MujianEquip/ShipEquipItem_Num";
        #endregion
        #region 战斗场景


        /// <summary>
        /// Battle scene values are split between the Battle/ and BattleScene/ folders, so the
        /// folder cannot be read from the field name; check each value.
        /// </summary>
        public static string BattleScene_Lock_EnemyPrefab = "Battle/lockenemy";
        public static string BattleScene_ECTYPE_ChapterPrefab = "BattleScene/BattleScene_ECTYPE_ChapterPrefab";
        public static string BattleScene_ECTYPE_LevelPrefab = "BattleScene/BattleScene_ECTYPE_LevelPrefab";
        public static string BattleScene_ECTYPE_LinePrefab = "Battle/Ectype_Line";
        public static string BattleScene_Ectype_Line_TurnGreyPrefab = "Battle/Ectype_Line_TurnGrey";
        public static string BattleScene_ECTYPE_commonPrefab = "Battle/BattleScene_ECTYPE_commonPrefab";
        public static string BattleScene_ECTYPE_elitePrefab = "Battle/BattleScene_ECTYPE_elitePrefab";
        public static string BattleScene_ECTYPE_bossPrefab = "Battle/BattleScene_ECTYPE_bossPrefab";
        public static string BATTLESCENE_SELECT_PREFAB = "Battle/Battle_Select";

        public static string BattleScene_EVENT_ChapterPrefab = "BattleScene/BattleScene_EVENT_ChapterPrefab";
        /// <summary>
        /// These four sweep values sit under BattleScene/SweepPanel/, the same folder as
        /// UI.SweepPanel.
        /// </summary>
        public static string saoDangIndexTitlePanel = "BattleScene/SweepPanel/saoDangReward";
        public static string saoDangContentPanel = "BattleScene/SweepPanel/saoDangRewardContent";
        public static string saoDangExRewardTitlePanel = "BattleScene/SweepPanel/saoDangAddReward";
        public static string saoDangExRewardContentPanel = "BattleScene/SweepPanel/saoDangAddRewardCotent";

        public static string BattleScene_TOWER_LevelPrefab = "BattleScene/BattleScene_TOWER_LevelPrefab";

        public static string BattleScene_TOWER_GetEventPanel = "BattleScene/Tower_random_event";
        public static string BattleScene_EXPEDITION_ItemPrefab = "BattleScene/ExpeditionItem";
        #endregion
        #region 图鉴
        public static string bookItem_row = "tujian/Grid";
        public static string bookItem = "tujian/tujianK";
        #endregion
        #region 签到
        /// <summary>
        /// Uses the same Fuli/qiandao/ folder as UI.WEALPANEL_QianDao.
        /// </summary>
        public static string signItem = "Fuli/qiandao/qiandaokuang";
        #endregion

        #region 聊天与邮件
        /// <summary>
        /// The chat items use ChatPanel/, while the friend list items in this region use Friend/.
        /// </summary>
        public static string chatItem = "ChatPanel/ChatBar";

        public static string chatBarMini = "ChatPanel/ChatBarMini";
        public static string top_chat_Item = "ChatPanel/Top_Chat_Item";
        public static string friendListItem = "Friend/friendList";
        public static string applyFriendListItem = "Friend/clearList";
        public static string addFriendListItem = "Friend/applicationList";
        #endregion

        #region 排行
        /// <summary>
        /// A lowercase paihangbang/ folder, while the rank panels in UI use Paihangbang/.
        /// </summary>
        public static string rankItem = "paihangbang/paihangtiao";
        public static string guildRankItem = "paihangbang/guildRankBar";
        #endregion
        #region 出征培养
        /// <summary>
        /// A lowercase jiniang/ folder, the same as the soul items above.
        /// </summary>
        public static string originItem = "jiniang/originItem";
        #endregion

        #region Battle Dra
        /// <summary>
        /// Extends UI.battlePanelPath with /DragItem; the entries after it are bare names with no
        /// folder.
        /// </summary>
        public static string battlePrePath = "battle/UI/DragItem";
        public static string ReadyFightScene_HeroGrid = "ReadyFightScene_HeroGridV2"; //战斗准备武魂格子V2
        public static string ReadyFightScene_MotherShipGrid = "ReadyFightScene_MotherShipGridV2";
        public static string EndScene_mSoulGird = "Fomation_LevelUnit";
        public static string EndScene_mSoulEmptyItem = "tujianK2";
        /// <summary>
        /// SoulInfoItem and SoulEnemyInfoItem differ only by the enemy_ segment.
        /// </summary>
        public static string SoulInfoItem = "soul_info";
        public static string SoulEnemyInfoItem = "soul_enemy_info";
        public static string ReadyFightScene_ZhuZhengSoulGrid = "ReadyFightScene_ZhuZhengSoulGrid"; //战斗准备武魂格子（主阵）
        public static string ReadyFightScene_SimpleSoulUnit = "SimpleSoul";                         //战斗准备武魂格子（配阵）

        #endregion

        #region 公会
        /// <summary>
        /// Guild items use the gonghui/ folder, not the Guild/ folder of the guild panels.
        /// </summary>
        public static string guildListItem = "gonghui/guild";
        public static string memberListItem = "gonghui/chengyuanlist";
        public static string messageListItem = "gonghui/messager";
        public static string GuildResWarDefItem = "gonghui/GuildResWarDefItem";
        public static string GuildResWarItem = "gonghui/GuildResWarItem";
        public static string GuildResWarAtkItem = "gonghui/GuildResWarAtkItem";

        public static string GuildResWarHeroGrid = "gonghui/GuildResWarHeroGrid";
        #endregion

        #region 军演

        /// <summary>
        /// Both military items sit under Military/, the same folder as UI.MilitaryMainPanel; their
        /// values end in Item without Panel, although the fields end in Panel.
        /// </summary>
        public static string MilitaryRankItemPanel = "Military/MilitaryRankItem";
        public static string MilitaryIntegralItemPanel = "Military/MilitaryIntegralItem";

        #endregion
    }
}
