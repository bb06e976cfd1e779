public enum ActivityType
{
    Activity_Dial = 0,
    Activity_Double = 1,
    Activity_LimitedTime_Exchange = 4,
    Activity_LimitedTime_Buying = 5,
    Activity_LimitedTime_GroupBuying = 6,
    Activity_BuyOneFreeOne = 7,
    Activity_Recharge_To_Send_Gifts_1 = 8,
    Activity_Recharge_To_Send_Gifts_2 = 9,
    Activity_Recharge_To_Send_Gifts_3 = 10,
    Activity_Fund = 11,
    Activity_QiRi = 12,
    Activity_UpLevel = 13,
}

public enum BagTabType
{
    item,
    equip,
    fragment,
    drawPic,
    qianghuashi,
}

public enum BossMainType
{
    EnterScence,
    UpdateScence,
    none,
}

public enum BossRoleOptType
{
    EnterScence,
    LeaveScence,
    none,
}

public enum BossState
{
    boss_blood05,
    boss_blood04,
    boss_blood03,
    boss_blood02,
    boss_blood01,
    boss_die,
    none,
}

public enum BoxRewardType
{
    energy,
    gold,
    diamond,
    jade,
    arenaScore,
    soul,
    ship,
    item,
}

public enum CarrierBattleResult
{
    PERFECT_WIN,
    WIN,
    LITTLE_WIN,
    DRAW,
    LITTLE_LOSE,
    LOSE,
    ROUT,
}

public enum CurTab
{
    None = -1,
    Equip = 0,
    Skill = 1,
    LevelUp = 2,
    Reform = 3,
    Detail = 4,
    Refactor = 5,
}

public enum DialResponseType
{
    dialResponseBattleStart,
    dialResponseBattleEnd,
    dialResponseBattleBoss,
}

public enum DialogType
{
    dialLeft,
    dialMiddel,
    dialRight,
}

public enum DropItemType
{
    item,
    soul,
    ship,
    ship_equip,
}

public enum EnergyId
{
    SmallEnergy = 12501,
    MiddleEnergy = 12502,
    BigEnergy = 12503,
}

public enum ExchangeType
{
    Resolve,
    Compose,
}

public enum ExpeditionState
{
    UNLOCK_NO_ATTACK = 1,
    ATTACKING = 2,
    FINISH = 3,
    LOCKED = 4,
}

public enum FriendState
{
    Friend_Has,
    Apply_Has,
    Friend_List_Full_MySelf,
    Apply_No,
    Friend_list_Full_Player,
    Friend_Is_Online,
}

public enum GuideTaskType
{
    show_fight_tip_until_click_closeBtn = 1,
    start_tirgger_skill_kill_all_soliders = 2,
    start_tirgger_skill_kill_all = 3,
    drag_motherShipSkill = 4,
    get_soul = 5,
}

public enum GuildJob
{
    HUIZHANG = 1,
    FUHUIZHANG = 2,
    JINGYING = 3,
    PUTONG = 4,
}

public enum GuildKillAudioType
{
    FirstBlood = 1,
    DoubleKill = 2,
    TripleKill = 3,
    QuadrupleKill = 4,
    PentaKIll = 5,
    Rampage = 6,
    Unstoppable = 7,
    Legendary = 8,
}

public enum ItemQuality
{
    white = 1,
    green = 2,
    blue = 3,
    violet = 4,
    orange = 5,
}

public enum ItemType
{
    Other = 0,
    Weapon = 1,
    Cloth = 2,
    Shield = 3,
    Core = 4,
    Stren_Part = 5,
    Extr_Part = 6,
    HeroFragment = 7,
    EquipFragment = 8,
    Gift = 9,
    Chest = 10,
    Key = 11,
    Agent = 12,
    ReformMaterial = 13,
    ShopRefreshCard = 14,
    ShipPapaer = 15,
    EngineCore = 16,
    PKCard = 17,
    RenameCard = 18,
    ShipMaterial = 19,
    HeroExpCore = 20,
    SaoDangJuan = 21,
    VipKa = 22,
    QiangHuaShi = 23,
    JianZaoJuan = 24,
    GoldKa = 25,
    DiamondKa = 26,
    Jade = 27,
    CommonDraw = 28,
    GuildCrystal = 29,
    PlayerExp = 30,
}

public enum MessagerType
{
    Mine_Message,
    Guild_Message,
}

public enum MoneyType
{
    energy,
    gold,
    diamond,
    jade,
    arenaScore,
    gaodaMetal,
    morraScore,
    guildScore,
}

public enum NetType
{
    chat,
    login,
}

public enum PANEL_ID
{
    PanelNull,
    PlatformLoginUI,
    ServerListUI,
    SelectRole,
    MainUI2,
    BonusPanel,
    MainScene_ShopPanel,
    MainScene_MallPanel,
    MainScene_TaskPanel,
    MainScene_JianZaoPanel,
    MainScene_BagPanel,
    MainScene_ArenaPanel,
    MainScene_SoulPanel,
    MainScene_HeroDetailPanel,
    MainScene_mMotherShipInitPanel,
    BattlePanel,
    FriendPanel,
    RankPanel,
    BookPanel,
    BookSoulDetialPanel,
    BookDataPanel,
    BookDataDetailPanel,
    BookSoulBreatkDetialPanel,
    ActivityPanel,
    ActivityPanel2,
    MORRAPANEL,
    MainScene_MORRAPKPANEL,
    GuildPanel,
    ChargeActivityPanel,
    CarnivalActivityPanel,
    Act_Login_Reward_Panel,
    QuickBeStrongPanel,
    UpgradeGiftActivityPanel,
    TimeLimitMachinePanel,
    MedicalPanel,
    MedicalEntrancePanel,
    FightDoorPanel,
    Activity_Payment_Panel,
    Layer100,
    WEALPANEL_QianDao,
    WEALPANEL_JiJin,
    WEALPANEL_BuGei,
    Bonus_OnlineGiftPanel,
    Bonus_SevenDaysPanel,
    Bonus_LevelUpPanel,
    MainScene_BlackShopPanel,
    MainScene_AreanShopPanel,
    MainScene_TowerShopPanel,
    MainScene_HuoXingShopPanel,
    MainScene_MorraShopPanel,
    MainScene_GuildShopPanel,
    MainScene_DailyTaskPanel,
    MainScene_ArchivePanel1,
    MainScene_ArchivePanel2,
    MainScene_ArchivePanel3,
    MainScene_ArchivePanel4,
    MainScene_ArchivePanel5,
    MainScene_JianZaoRewardPanel,
    MainScene_ItemPanel,
    MainScene_EquipPanel,
    MainScene_FrgmentPanel,
    MainScene_DrawPanel,
    MainScene_StrongFossilPanel,
    MainScene_mCurMotherShipPanel,
    MainScene_mMotherShipSkillPanel,
    MainScene_zhuangBeiPanel,
    MainScene_zhidaoPanel,
    CarrierIllustratedPanel,
    FuBenInitShowPanel,
    TowerInitShowPanel,
    ExpeditionPanel,
    ExpeditionReadyPanel,
    ExpeditionChooseHeroPanel,
    ExpeditionGoBackPanel,
    Actpayment_First_Recharge_Gift,
    FriendPanel_FriendListPanel,
    FriendPanel_ApplyFriendPanel,
    FriendPanel_AddFriendPanel,
    FriendPanel_SearchFriendPanel,
    FriendPanel_FriendInfoPanel,
    RankPanel_ZongZhanLi,
    RankPanel_JiNiangZongXingShu,
    RankPanel_RealTimePanel,
    RankPanel_MeiRiPanel,
    RankPanel_GuildLevel,
    RankPanel_GuildCrystal,
    Activity_DoublePanel,
    Activity_Dialpanel,
    Activity_LimitedTime_Exchange,
    Activity_LimitedTime_Buying,
    Activity_LimitedTime_GroupBuying,
    Activity_BuyOneFreeOne,
    Activity_Recharge_To_Send_Gifts_1,
    Activity_Recharge_To_Send_Gifts_2,
    Activity_Recharge_To_Send_Gifts_3,
    Activity_Fund,
    Activity_QiRi,
    Activity_UpLevel,
    Activity_Build_Gold,
    Activity_Build_Diamond_Soul,
    Activity_Build_Diamond_Equip,
    Activity_Build_Rate_Soul,
    Activity_Limit_Arena,
    Activity_Exclusive_Exchange,
    DiamondDialPanel,
    Actpayment_Daily_Recharge_Gift,
    Actpayment_Over_Recharge_Gift,
    ChargeAct_Week_Month_card,
    ChargeAct_Grow_Up_Fund,
    ChargeAct_Accumulat_Recharge,
    ChargeAct_Accumulat_Recharge_Diamond,
    ChargeAct_Daily_Recharge,
    ChargeAct_Daily_Recharge_Diamond,
    ChargeAct_Luck_Gift,
    SingelRechargePanel,
    singelRechargeDiamondPanel,
    ContinuousRechargePanel,
    LimitRecharge,
    CarnivalAct_JiaNianHua,
    CarnivalAct_finalreward,
    Act_RENLEVEL_FB,
    Guild_noJoin_Panel,
    Guild_Join_Panel,
    Guild_mine_Panel,
    Guild_Activity_Panel,
    Guild_Message_Panel,
    Guild_Res_Def_Panel,
    Guild_Create_Panel,
    Guild_Donate_Panel,
    Guild_guanli_Panel,
    Guild_Member_Panel,
    Guild_Member_Info_Panel,
    Guild_RandomList_Panel,
    Guild_Invite_Panel,
    Guild_Search_Result_Panel,
    Guild_Emblem_Panel,
    Guild_ResDef_Choose_Hero_Panel,
    Guild_Res_War_Panel,
    Guild_Res_War_Info_Panel,
    Guild_Res_War_Choose_Hero_Panel,
    Guild_Member_Operate_panel,
    MilitaryMainPanel,
    MainScene_VIPPanel,
    Layer200,
    MainScene_MoneyPanel,
    Layer250,
    MainScene_MORRA,
    WEALPANEL_VipQianDao,
    WEALPANEL_JiJin_Buy,
    MainScene_MailPanel,
    MainScene_CurOpenMailPanel,
    MainScene_MailGetAllAttachPanel,
    MainScene_UseConfirmPanel,
    MainScene_SellItemPanel,
    MainScene_HeChengConfirmPanel,
    Equip_ResolvePanel,
    MainScene_SellAllDaoJuItems,
    MainScene_DrawExchangePanel,
    MainScene_StrongFossilExchangePanel,
    MainScene_UpgradeEquipPanel,
    MainScene_UpdateEquipConfimPanel,
    MainScene_ReplaceEquipPanel,
    NextSkillTipsPanel,
    ReformConfirmResult,
    OriginPanel,
    GetSoulOriginPanel,
    ShipRepairPanel,
    ShipBuffTipPanel,
    ShipSkillSlotUnLockPanel,
    ShipUpdateConditionPanel,
    ShipEquipUsePanel,
    ShipSingleEquipZhiZaoPanel,
    ShipSkillLevelUpPanel,
    EctypeChallengePanel,
    EventChallengPanel1,
    BoxRewardTipsPanel,
    SaodangPanel,
    SaodangPanelV2,
    SaoDangResutlPanel,
    FocusOnGooglePlayPanel,
    DoubleRewardTipsPanel,
    Arena_Rule_Panel,
    ArenaReportPopWindow,
    ArenaLevelUpTipsPanel,
    BatteleScene_AreanUnitReport,
    ChatPanel,
    TopChatPanel,
    RankTipPanel,
    NoticePanel,
    ArenaTipPanel,
    SoulTipPanel,
    MilitaryRegulationPanel,
    MilitarySelectPkHeroPanel,
    MilitaryRankPanel,
    MilitaryTipsPanel,
    Layer300,
    ChangeGirlPanel,
    SelectHeroPanel,
    CarrierBattleResultsPanel,
    SelectMotherShipPanel,
    ComparePanel,
    Towerp_zhuzhanPanel,
    ToSaveDefendMatrix_SelectHerosPanel,
    GuildResWarFightPanel,
    GuildResWarResultPanel,
    ShipBattlePanel,
    BossRulePanel,
    BossFightPanelV2,
    BossBuyMoralePanel,
    BossAwardPanel,
    BossOverPanel,
    BossLotteryPanel,
    BossSelectHeroPanelV2,
    BossRankPanel,
    BossLotteryDescPanel,
    BossWeakenPanel,
    BossTimePanel,
    FightControlPanel,
    MotherShipPanel,
    ReadyToCarrierBattleInfoPanel,
    WinPanel,
    LosePanel,
    WinLihuiPanel,
    MilitaryWinPanel,
    TowerWinPanel,
    ArenaWinPanel,
    ShowChallengePlaysPanel,
    ShowSelfCurArenaMatrixPanel,
    StartArenaFightPanel,
    ShowArenaListPanel,
    ShowArenaListPlayMatrixPanel,
    ShowArenaReportPanel,
    ShowDuiHuanPanel,
    StartFightPanel,
    BeforeLoadingPanelAnimation,
    LoadingPanel,
    AfterLoadingPanelAnimation,
    SkipGuidePanel,
    common_WaitingForNetResponse,
    common_reconnect,
    Layer5000,
    SETPANEL,
    HEROBAGPANEL,
    EQUIPBAGPANEL,
    ITEMBAGPANEL,
    TASKPANEL,
    BUILDPANEL,
    HEROCHOICEPANEL,
    HERODETAILPANEL,
    HEROREFORMPANEL,
    HEROADVANCEPANEL,
    UPGRADHEROPANEL,
    HEROINFOPANEL1,
    HEROINFOPANEL2,
    HEROINFOPANEL3,
    FORMATIONPANEL,
    EMAILPANEL,
    TIANFUPANEL,
    HEROPANEL,
    RANKPANEL,
    LIFEHPPANEL,
    BATTLEGETITEMPANEL,
    UPGRADEEQUIPPANEL,
    MOTHERSHIPPANEL,
    UPGRADESHIPPANEL,
    EQUIPCHOICEPANEL,
    MARKETPANEL,
    BOOKPANEL,
    BOOKSOULPANEL,
    ArenaPanel,
    START_3_LAYER,
    HAIZHANTEAM,
    HEROLISTPANEL,
    HERODISPLAYPANEL,
    EQUIPEQUIPPANEL,
    PACKAGEITEMMSG,
    EQUIPSTRENGPANEL,
    BATTLEEQUIPPANEL,
    CHANGEROLENAMEPANEL,
    HAIZHANFRIENDTEAMPANEL,
    EMAILMSGPANEL,
    TIANFUDESCPANEL,
    ADDFRIENDPANEL,
    JIHUOMAPANEL,
    CHANGEPASSWORDPANEL,
    START_4_LAYER = 300,
    SKILLDESCPANEL,
    SELECTHEROPANEL,
    GETITEMPANEL,
    SKILLSTRENGPANEL,
    CHANGEOUTSHIPPANEL,
    INVITEFRIENDPANEL,
    EQUIPSTRENGPANEL1,
    EQUIPEQUIPPANEL1,
    START_5_LAYER = 400,
    CONFIRMPANEL,
    TIPSPANEL,
    GUIDEPANEL,
}

public enum PeekType
{
    PkBoss,
    PeekBoss,
    None,
}

public enum QianDao_HuoDeState
{
    signWithVIP,
    signNoVip,
    onlyVip,
}

public enum QualityType
{
    WHITE = 1,
    GREEN = 2,
    BLUE = 3,
    VIOLET = 4,
    GOLD = 5,
}

public enum RankType
{
    Arena_Daily = 1,
    Role_BattleTower = 2,
    Arena_RealTime = 3,
    Role_SoulStars = 6,
    Guild_level = 7,
    Guild_Crystal = 8,
}

internal enum RefreshType
{
    MAIN,
    CHALLENGE,
}
