/*
 * Builds the client's static configuration tables at startup and keeps each one in a public static
 * field for the rest of the game to read. LoadLoginDataText fills three login-time pools from
 * resources under Login/. mStart creates every other pool, passes each one the result of
 * FixTool.LoadData or FixTool.LoadDataToArr for a resource under Data/, and finally starts a
 * coroutine on GameMain.Instance. That coroutine loads nine plot files one after another through
 * GetStreamWithPath, which leaves its result in the shared private stream field. LoadPlotData then
 * deserializes that stream with protobuf-net and hands the result to PlotNodeManager. The class's
 * own LoadData splits a text resource into lines, but mStart does not call it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using JggPlotData;
using Assets.Scripts;
using ProtoBuf;
using Assets.Scripts.StaticPool;

/// <summary>
/// Static holder with no instance state. The loaders below reassign every field with a new
/// instance, so a field reads null until the method that fills it has run. Code that cached a pool
/// before a reload keeps the old instance.
/// </summary>
public static class StaticDataPool
{
    // ------------------------------
    // Config 英雄池
    public static ConfigHeroPool configHeroPool;
    // Config 兵种池
    public static ConfigBingZhongPool configBingZhongPool;
    // 购买体力
    public static ConfigBuyEnergyPool configBuyEnergyPool;
    //VIP池
    public static ConfigVipPool configVipPool;
    //VIP权限不同说明池
    public static ConfigVipDescPool configVipDescPool;
    //军衔
    public static ConfigFistTitlePool configFistTitlePool;
    //屏蔽词
    public static ConfigMaskWordPool configMaskWordPool;
    //战力的常量值、非字符串型
    public static ConfigPowerPool configPowerPool;
    //cfg_Load
    public static ConfigLoadPool configLoadPool;

    //全局常量表
    public static CfgConstVoPool configConstPool;
    //物品表
    public static ConfigItemPool configItemPool;
    /// <summary>
    /// Filled from Data/cfg_quality in mStart.
    /// </summary>
    public static ConfigSplitManuPool configSplitManuPool;
    //剧情点位出现文字表
    public static ConfigEctypePlotPool configEctypePlotPool;
    //装备表
    public static ConfigManuPool configManuPool;
    //技能和特效 Version2
    public static ConfigSkillPoolV2 configSkillPoolV2;
    /// <summary>
    /// Read from Data/cfg_active_skill_view. This field and the V2 fields below it, down to
    /// configZhaoHuanPoolV2, are each loaded once by mStart from their own Data/ resource.
    /// </summary>
    public static ConfigActiveSkillViewPoolV2 configActiveSkillViewPoolV2;
    /// <summary>
    /// Read from Data/cfg_shipskill_view.
    /// </summary>
    public static ConfigShipSkillViewPoolV2 configShipSkillViewPoolV2;
    /// <summary>
    /// Read from Data/cfg_buff. The buff view and buff effect pools come from the separate
    /// resources cfg_buff_view and cfg_buff_fx.
    /// </summary>
    public static ConfigBuffPoolV2 configBuffPoolV2;
    public static ConfigBuffViewPoolV2 configBuffViewPoolV2;
    /// <summary>
    /// Read from Data/cfg_area_fx.
    /// </summary>
    public static ConfigAreanFxPoolV2 configAreanFxPoolV2;
    public static ConfigSingleFxPoolV2 configSingleFxPoolV2;
    /// <summary>
    /// Read from Data/cfg_lizi_fx.
    /// </summary>
    public static ConfigLiZiPaoFxPoolV2 configLiZiPaoFxPoolV2;
    public static ConfigBuffFxPoolV2 configBuffFxPoolV2;
    public static ConfigAllSingleFxPoolV2 configAllSingleFxPoolV2;
    public static ConfigInvokerSingleFxPoolV2 configInvokerSingleFxPoolV2;
    /// <summary>
    /// Read from Data/cameraShakeInfo.
    /// </summary>
    public static ConfigCameraShakeInfoPoolV2 configCameraShakeInfoPoolV2;
    /// <summary>
    /// Read from Data/zhaohuan.
    /// </summary>
    public static ConfigZhaoHuanPoolV2 configZhaoHuanPoolV2;
    //战舰
    public static ConfigShipPool configShipPool;
    /// <summary>
    /// mStart fills this pool through FixTool.LoadDataToArr rather than FixTool.LoadData.
    /// configSkillPoolV2 is the only other pool loaded that way.
    /// </summary>
    public static ConfigShipEquipPool configShipEquipPool;
    public static ConfigShipSkillPool configShipSkillPool;
    public static ConfigShipSkillSlotUnlockPool configShipSkillSlotUnlockPool;
    /// <summary>
    /// The field name says Update, but its type and its resource, Data/cfg_ship_levelup, are the
    /// level-up table.
    /// </summary>
    public static ConfigShipLevelUpPool configShipUpdatePool;
    public static ConfigShipBuffPool configShipBuffPool;
    /// <summary>
    /// Read from Data/cfg_ship_fight.
    /// </summary>
    public static ConfigShipFightPoolV2 configShipFightPoolV2;
    //签到
    public static ConfigSignInPool configSignInPool;
    //成长基金
    public static ConfigFundRewardPool configFundRewardPool;
    /// <summary>
    /// Read from Data/cfg_grow_fund. It is loaded just before configFundRewardPool, which reads
    /// Data/cfg_grow_fund_reward.
    /// </summary>
    public static CfgGrowFundPool configGrowFundPool;
    //装备共鸣表
    public static CfgEquipStrenthPool configEquipStrenthPool;
    //充值商城
    public static ConfigRechargeStorePool configRechargeStorePool;
    //任务
    public static ConfigDailyTaskPool configDailyTaskPool;
    /// <summary>
    /// Read from Data/cfg_task. This is a separate table from the daily task pool above it.
    /// </summary>
    public static ConfigTaskPool configTaskPool;
    //医学培养
    public static ConfigMedicalOpenPool configMedicalOpenPool;
    public static ConfigMedicalPool configMedicalPool;
    /// <summary>
    /// Read from Data/cfg_medical_story.
    /// </summary>
    public static ConfigMedicalStoryPool configMedicalStoryPool;
    /// <summary>
    /// Read from Data/cfg_medicalQuestion.
    /// </summary>
    public static ConfigMedicalQuestionPool configMedicalQuestionPool;
    //回忆剧情
    public static ConfigPlotAnimationPool configPlotAnimationPool;
    //随机名字
    public static ConfigRandomNamePool configRandomNamePool;
    //错误码
    public static ConfigErrorCodePool configErrorCodePool;
    /// <summary>
    /// Read from Data/cfg_date_dialogue.
    /// </summary>
    public static CfgDataDialogPool configDataDialogPool;
    /// <summary>
    /// Read from Data/cfg_date_soul.
    /// </summary>
    public static CfgDataSoulopenPool configDataSoulopenPool;
    //副本
    public static StaticEctypeChapterDataPool chapterConfigPool;
    /// <summary>
    /// Read from Data/cfg_ectype. The chapter rows in chapterConfigPool come from
    /// Data/cfg_ectype_chapter instead.
    /// </summary>
    public static StaticEctypePool staticEctypePool;
    /// <summary>
    /// Read from Data/cfg_ectype_chapter_reward.
    /// </summary>
    public static CfgEctypeChapterRewardDatatPool ectypeChapterRewardDatatPool;
    //排位赛
    public static StaticCfgArenaTitleVoDataPool arenaTitleConfigPool;
    public static StaticCfgArenaRankRewardVoDataPool arenaRankRewardConfigPool;
    /// <summary>
    /// This is a field despite its type-like name. It is read from Data/cfg_event_chapter, so
    /// CfgEventChapterVoDataPool inside this class refers to this field.
    /// </summary>
    public static StaticCfgEventChapterVoDataPool CfgEventChapterVoDataPool;
    /// <summary>
    /// Read from Data/cfg_ntower.
    /// </summary>
    public static StaticCfgTowerVoDataPool cfgTowerVoDataPool;
    //商店
    public static ConfigStorePool configStorePool;
    /// <summary>
    /// Read from Data/cfg_black_store.
    /// </summary>
    public static ConfigBlackMarketPool configBlackMarketPool;
    public static ConfigVipStorePool configVIPStorePool;
    /// <summary>
    /// Read from Data/cfg_mars_store.
    /// </summary>
    public static ConfigGaoDaStorePool configGaoDaStorePool;
    public static ConfigFistStorePool configFistStorePool;
    /// <summary>
    /// Read from Data/cfg_tower_event.
    /// </summary>
    public static StatcCfgTowerEventVoDataPool cfgTowerEventVoDataPool;
    /// <summary>
    /// Read from Data/cfg_WinHeroPos.
    /// </summary>
    public static CfgDrawPosDataPool cfgDrawPosDataPool;
    /// <summary>
    /// Read from Data/cfg_arena_store.
    /// </summary>
    public static StaticCfgArenaStoreVoDataPool arenaStoreVoDataPool;
    /// <summary>
    /// Read from Data/cfg_tower_store.
    /// </summary>
    public static CfgTowerStoreVoDataPool cfgTowerStoreVoDataPool;
    //头像框
    public static StaticHeadFramePool staticHeadFramePool;
    //引导
    public static StaticStaticGuideVoPoolEx staticStaticGuideVoPool;
    /// <summary>
    /// Read from Data/cgf_firtfight. The path must match the resource name exactly as spelled
    /// there.
    /// </summary>
    public static ConfignNewBattleGuidePool configNewBattleGuidePool;
    //活动
    public static StaticActTimeExchangePool staticActTimeExchangePool;
    public static StaticActTimeGroupBuyPool staticActTimeGroupBuyPool;
    public static StaticActTimeBuyPool staticActTimeBuyPool;
    public static StaticActBuyWithOnePool staticActBuyWithOnePool;
    public static StaticActRechargeGiftPool staticActRechargeGiftPool;
    /// <summary>
    /// Shares its type with staticActRechargeGiftPool but is a separate instance, loaded from
    /// Data/cfg_act_cost_gift.
    /// </summary>
    public static StaticActRechargeGiftPool staticActExpenseGiftPool;
    /// <summary>
    /// Same type again, as its own instance, loaded from Data/cfg_act_recharge_more.
    /// </summary>
    public static StaticActRechargeGiftPool staticActRechargeMorePool;
    /// <summary>
    /// Same type again, as its own instance, loaded from Data/cfg_act_fund_back.
    /// </summary>
    public static StaticActRechargeGiftPool staticActFundBackPool;
    /// <summary>
    /// Read from Data/cfg_weal_week.
    /// </summary>
    public static StaticWealWeekPool staticWealWeekPool;
    /// <summary>
    /// Read from Data/cfg_activity.
    /// </summary>
    public static StaticActivityPool staticActivityPool;
    /// <summary>
    /// Read from Data/cfg_dial_drop.
    /// </summary>
    public static StaticDialDropPool staticDialDropPool;
    //对话表
    public static ConfigStoryDialogPool configStoryDialogPool;
    //世界Boss
    public static StaticWorldBossDetailVoPool staticWorldBossDetailVoPool;
    /// <summary>
    /// Read from Data/cfg_worldboss_pick_prize.
    /// </summary>
    public static StaticWorldBossPickPrizeDetailPool staticWorldBossPickPrizeDetailPool;
    /// <summary>
    /// Read from Data/cfg_worldboss_hp_reward.
    /// </summary>
    public static StaticWorldBossHpPool staticWorldBossHpPool;
    /// <summary>
    /// Read from Data/cfg_worldboss_client.
    /// </summary>
    public static StaticWorldBossClientVoPool staticWorldBossClientVoPool;
    /// <summary>
    /// The type name says Award and the field name says Reward. It is loaded from
    /// Data/cfg_worldboss_rank_reward.
    /// </summary>
    public static StaticWorldBossRankAwardPool staticWorldBossRankRewardPool;
    /// <summary>
    /// Read from Data/cfg_worldboss_talk.
    /// </summary>
    public static StaticWorldBossTalkPool staticWorldBossTalkPool;
    //货币类型
    public static StaticRubyTypePool staticRubyTypePool;
    //语言版本
    public static StaticLanguagePool staticLanguagePool;
    /// <summary>
    /// Read from Data/cfg_unlock, right after the currency type table.
    /// </summary>
    public static StaticUnlockPoolEx staticUnlockPool;
    //公会
    public static ConfigUnionDonatePool configUnionDonatePool;
    /// <summary>
    /// Read from Data/cfg_union_emblem.
    /// </summary>
    public static ConfigUnionEmblemPool configUnionEmblemPool;
    /// <summary>
    /// Read from Data/cfg_union_level.
    /// </summary>
    public static ConfigUnionLevelPool configUnionLevelPool;
    /// <summary>
    /// Read from Data/cfg_union_level_frame.
    /// </summary>
    public static ConfigUnionLevelFramePool configUnionLevelFramePool;
    //远征
    public static ConfigExpeditionPool staticExpeditionPool;
    /// <summary>
    /// Read from Data/cfg_expedition_max_team.
    /// </summary>
    public static ConfigExpeditionMaxTeamPool staticExpeditionMaxTeamPool;
    //职业和套装
    public static Config_Job_Info_pool configJobInfopool;
    /// <summary>
    /// Read from Data/cfg_suit_equip.
    /// </summary>
    public static Config_Suit_Equip_pool configSuitEquipPool;
    /// <summary>
    /// Read from Data/cfg_suit_equip_pro.
    /// </summary>
    public static Config_Suit_Equip_Pro_pool configSuitEquipProPool;
    //付费活动
    public static ConfigActPaymentFirstAndOverRechargeGiftPool configActPaymentFirstAndOverRechargeGift;
    /// <summary>
    /// Read from Data/cfg_act_vip.
    /// </summary>
    public static ConfigActVipPool configActVip;
    /// <summary>
    /// Read from Data/cfg_act_recharge_fund.
    /// </summary>
    public static ConfigActGrowUpFundPool configActGrowUpFundPool;
    /// <summary>
    /// Read from Data/cfg_act_lucky.
    /// </summary>
    public static ConfigActLuckyPool configActLuckyPool;
    /// <summary>
    /// Read from Data/cfg_act_lucky_package.
    /// </summary>
    public static ConfigActLuckyPackagePool configActLuckyPackagePool;
    //嘉年华
    public static ConfigCarnivalActivityPool_1 configCarnivalActivity_1;
    /// <summary>
    /// Read from Data/cfg_act_carnival_2.
    /// </summary>
    public static ConfigCarnivalActivityPool_2 configCarnivalActivity_2;
    /// <summary>
    /// Read from Data/cfg_act_carnival_final.
    /// </summary>
    public static ConfigCarnivalActivityPool_final configCarnivalActivity_final;
    /// <summary>
    /// This field and the fourteen after it share the type Config_Carnival_All_Pool. Each is a
    /// separate instance, filled from its own Data/cfg_carnival_ resource, and each AddData call
    /// takes an extra numeric argument.
    /// </summary>
    public static Config_Carnival_All_Pool config_carnival_arena_atk_num_pool;
    public static Config_Carnival_All_Pool config_carnival_arena_top_rank_Pool;
    public static Config_Carnival_All_Pool config_carnival_arena_win_num_Pool;
    public static Config_Carnival_All_Pool config_carnival_ectype_hard_pass_Pool;
    public static Config_Carnival_All_Pool config_carnival_ectype_pass_Pool;
    public static Config_Carnival_All_Pool config_carnival_equip_quality_num_Pool;
    public static Config_Carnival_All_Pool config_carnival_equip_quality_strength_num_Pool;
    public static Config_Carnival_All_Pool config_carnival_expedition_Pool;
    public static Config_Carnival_All_Pool config_carnival_forces_war_win_Pool;
    public static Config_Carnival_All_Pool config_carnival_get_strength_material_Pool;
    public static Config_Carnival_All_Pool config_carnival_role_level_Pool;
    public static Config_Carnival_All_Pool config_carnival_soul_quality_num_Pool;
    public static Config_Carnival_All_Pool config_carnival_soul_skill_unlock_Pool;
    public static Config_Carnival_All_Pool config_carnival_soul_skill_up_num_Pool;
    public static Config_Carnival_All_Pool config_carnival_tower_win_Pool;
    /// <summary>
    /// Unlike the shared carnival pools, this one has its own type. It is loaded from
    /// Data/cfg_carnival_final with the one-argument AddData.
    /// </summary>
    public static Config_carnival_final config_carnival_final;
    //军团战争
    public static ConfigCfgWarWinVoPool staticCfgWarWinVoPool;
    /// <summary>
    /// Read from Data/cfg_forces_war_win_reward.
    /// </summary>
    public static ConfigCfgWarRankVoPool staticCfgWarRankVoPool;
    /// <summary>
    /// The name reads Integal. It is loaded from Data/cfg_forces_war_score_reward.
    /// </summary>
    public static ConfigCfgWarIntegralVoPool staticCfgWarIntegalVoPool;
    /// <summary>
    /// Read from Data/cfg_military_forces_war_ship.
    /// </summary>
    public static ConfigCfgMilitaryForcesWarShipVoPool staticCfgMilitaryForcesWarShipVoPool;
    /// <summary>
    /// Read from Data/cfg_forces_war_announcement.
    /// </summary>
    public static ConfigCfgForcesWarAnnouncementVoPool staticCfgForcesWarAnnouncementVoPool;
    //在线奖励、七天活动、等级基金
    public static Config_Online_Gift_pool config_Online_Gift_pool;
    /// <summary>
    /// Read from Data/cfg_act_seven_land.
    /// </summary>
    public static Config_Seven_Days_pool config_Seven_Days_pool;
    /// <summary>
    /// Read from Data/cfg_act_level.
    /// </summary>
    public static Config_Level_Up_pool config_Level_Up_pool;
    /// <summary>
    /// Read from Data/cfg_refactoring_attribute.
    /// </summary>
    public static Config_Refactoring_Attribute_Pool configRefactoringAttributePool;
    //战斗音效表
    public static Config_Girl_Sound configGirlSound;
    //公会商店
    public static Config_Guild_Store configGuildStore;
    //活动宝箱信息
    public static Config_Event_Box configEventBox;
    //登陆送礼表
    public static Config_Login_Reward_Pool configLoginRewardPool;

//加载数据
    public static void LoadLoginDataText()
    {
        #region config 数据
        //Config 配置池
        configGameStartPool = new ConfigGameStartPool();
        // Each pool is created fresh, so calling this method again replaces the references instead
        // of adding rows to the old pools. These three read from the Login/ folder rather than
        // Data/, and mStart never assigns them.
        configGameStartPool.AddData(FixTool.LoadData("Login/cfg_game_start"));
        //Config 配置版本号池
        configLanguageVesionPool = new ConfigLanguageVesionPool();
        // configLanguageVesionPool is assigned only here, so it stays null for every caller until
        // this method has run.
        configLanguageVesionPool.AddData(FixTool.LoadData("Login/cfg_language_version"));
        //对比配置池
        cfgContrastYJPool = new CfgContrastYJPool();
        // The same holds for cfgContrastYJPool: mStart never touches it.
        cfgContrastYJPool.AddData(FixTool.LoadData("Login/cfg_contrast_yj"));
        #endregion
    }



    //////// ---------------------------------以表格方式存储的AppServer端数据-------------------

    //cfg_game_start
    public static ConfigGameStartPool configGameStartPool;

    //隐藏界面配置表
    public static Config_Soul_Skill_Hide_Pool configSoulSkillHidePool;

    //个服定制信息
    public static Config_185Server_Pool config185ServerPool;

    //语言版本
    public static ConfigLanguageVesionPool configLanguageVesionPool;

    //运营活动的配置
    public static ConfigRewardShowPool configRewardShowPool;

    //cfg_recharge_code
    public static ConfigRechargeCodePool configRechargeCodePool;

    //可升级的技能和他的元素克制关系
    public static CfgShipSkillLevelUpPool cfgShipSkillLevelUpPool;

    //对比配置
    public static CfgContrastYJPool cfgContrastYJPool;

    //强化升级表
    public static CfgStrengtheningPool cfgStrengtheningPool;

    //加载www流信息
    private static System.IO.MemoryStream stream;

    /// <summary>
    /// Loads every Data/ table in a fixed sequence and then starts the plot coroutine. The table
    /// loads run synchronously, so if one throws, the pools after it keep their previous values
    /// (null on a first run) and the coroutine is never started. StartCoroutine hands control back
    /// at the coroutine's first yield, so this method can return while plot files are still
    /// loading.
    /// </summary>
    public static void mStart()
    {
        // These strings ("111", "222", "333") are written at error level and mark in the log how
        // far loading has got.
        UnityEngine.Debug.LogError("mStart ------- 111");
        #region config 数据



        //Config 错误池
        configErrorCodePool = new ConfigErrorCodePool();
        // Error codes load first. Each step below follows the same pattern: create a new pool,
        // then call AddData with the text for one Data/ resource.
        configErrorCodePool.AddData(FixTool.LoadData("Data/cfg_errcode"));


        //Config 对话资源表
        configDataDialogPool = new CfgDataDialogPool();
        configDataDialogPool.AddData(FixTool.LoadData("Data/cfg_date_dialogue"));

        //Config 梦魇表
        configDataSoulopenPool = new CfgDataSoulopenPool();
        configDataSoulopenPool.AddData(FixTool.LoadData("Data/cfg_date_soul"));

        //Config 活动副本章节池
        CfgEventChapterVoDataPool = new StaticCfgEventChapterVoDataPool();
        // The assignment target is the field named CfgEventChapterVoDataPool, not a type.
        CfgEventChapterVoDataPool.AddData(FixTool.LoadData("Data/cfg_event_chapter"));
        //Config 活动本副本章节池
        ectypeChapterRewardDatatPool = new CfgEctypeChapterRewardDatatPool();
        ectypeChapterRewardDatatPool.AddData(FixTool.LoadData("Data/cfg_ectype_chapter_reward"));

        //Config 爬塔章节池
        cfgTowerVoDataPool = new StaticCfgTowerVoDataPool();
        cfgTowerVoDataPool.AddData(FixTool.LoadData("Data/cfg_ntower"));

        //Config 爬塔事件表
        cfgTowerEventVoDataPool = new StatcCfgTowerEventVoDataPool();
        cfgTowerEventVoDataPool.AddData(FixTool.LoadData("Data/cfg_tower_event"));

        //Config 梦魇副本表
        chapterConfigPool = new StaticEctypeChapterDataPool();
        // chapterConfigPool reads the chapter resource, while staticEctypePool below reads the
        // per-stage resource.
        chapterConfigPool.AddData(FixTool.LoadData("Data/cfg_ectype_chapter"));

        //副本表
        staticEctypePool = new StaticEctypePool();
        staticEctypePool.AddData(FixTool.LoadData("Data/cfg_ectype"));

        //军衔表
        arenaTitleConfigPool = new StaticCfgArenaTitleVoDataPool();
        arenaTitleConfigPool.AddData(FixTool.LoadData("Data/cfg_arena_title"));

        //排位赛奖励表
        arenaRankRewardConfigPool = new StaticCfgArenaRankRewardVoDataPool();
        arenaRankRewardConfigPool.AddData(FixTool.LoadData("Data/cfg_arena_rank_reward"));

        //排位赛商店表
        arenaStoreVoDataPool = new StaticCfgArenaStoreVoDataPool();
        arenaStoreVoDataPool.AddData(FixTool.LoadData("Data/cfg_arena_store"));

        //梦魇商店
        cfgTowerStoreVoDataPool = new CfgTowerStoreVoDataPool();
        cfgTowerStoreVoDataPool.AddData(FixTool.LoadData("Data/cfg_tower_store"));


        //Config 荷鲁斯英雄池
        configHeroPool = new ConfigHeroPool();
        // The hero pool reads its rows from Data/cfg_soul.
        configHeroPool.AddData(FixTool.LoadData("Data/cfg_soul"));

        //Config 兵种池
        configBingZhongPool = new ConfigBingZhongPool();
        configBingZhongPool.AddData(FixTool.LoadData("Data/cfg_bingzhong"));

        //购买体力
        configBuyEnergyPool = new ConfigBuyEnergyPool();
        configBuyEnergyPool.AddData(FixTool.LoadData("Data/cfg_buy_energy"));

        //剧情点位出现文字表
        configEctypePlotPool = new ConfigEctypePlotPool();
        configEctypePlotPool.AddData(FixTool.LoadData("Data/cfg_ectype_plot"));

        //物品表
        configItemPool = new ConfigItemPool();
        configItemPool.AddData(FixTool.LoadData("Data/cfg_item"));

        //巡航表
        configSplitManuPool = new ConfigSplitManuPool();
        // The resource cfg_quality does not match the field name. The path alone decides what is
        // read.
        configSplitManuPool.AddData(FixTool.LoadData("Data/cfg_quality"));

        //装备表
        configManuPool = new ConfigManuPool();
        configManuPool.AddData(FixTool.LoadData("Data/cfg_manu"));

        //军衔表
        configFistTitlePool = new ConfigFistTitlePool();
        configFistTitlePool.AddData(FixTool.LoadData("Data/cfg_fist_title"));

        //屏蔽词配置池
        configMaskWordPool = new ConfigMaskWordPool();
        // The masked-word list comes from Data/cfg_ngword.
        configMaskWordPool.AddData(FixTool.LoadData("Data/cfg_ngword"));

        //战力的常量池
        configPowerPool = new ConfigPowerPool();
        configPowerPool.AddData(FixTool.LoadData("Data/cfg_Power"));

        //cfg_Load
        configLoadPool = new ConfigLoadPool();
        configLoadPool.AddData(FixTool.LoadData("Data/cfg_Load"));

        //Config 全局常量表
        configConstPool = new CfgConstVoPool();
        // The global constants come from the client variant, Data/cfg_const_client.
        configConstPool.AddData(FixTool.LoadData("Data/cfg_const_client"));

        //技能池Version2
        configSkillPoolV2 = new ConfigSkillPoolV2();
        // LoadDataToArr is used here instead of LoadData. Its return type must fit an AddData
        // overload on this pool, so changing the loader means checking that signature.
        configSkillPoolV2.AddData(FixTool.LoadDataToArr("Data/cfg_skill_value"));

        //Config The active skill shown to the front
        configActiveSkillViewPoolV2 = new ConfigActiveSkillViewPoolV2();
        configActiveSkillViewPoolV2.AddData(FixTool.LoadData("Data/cfg_active_skill_view"));

        //Config The ship skill shown to the front
        configShipSkillViewPoolV2 = new ConfigShipSkillViewPoolV2();
        configShipSkillViewPoolV2.AddData(FixTool.LoadData("Data/cfg_shipskill_view"));

        //Buff池Version2
        configBuffPoolV2 = new ConfigBuffPoolV2();
        configBuffPoolV2.AddData(FixTool.LoadData("Data/cfg_buff"));

        //Buff界面池Version2
        configBuffViewPoolV2 = new ConfigBuffViewPoolV2();
        configBuffViewPoolV2.AddData(FixTool.LoadData("Data/cfg_buff_view"));

        //Area特效池Version2
        configAreanFxPoolV2 = new ConfigAreanFxPoolV2();
        configAreanFxPoolV2.AddData(FixTool.LoadData("Data/cfg_area_fx"));

        //Single特效池Version2
        configSingleFxPoolV2 = new ConfigSingleFxPoolV2();
        configSingleFxPoolV2.AddData(FixTool.LoadData("Data/cfg_single_fx"));

        //粒子特效池Version2
        configLiZiPaoFxPoolV2 = new ConfigLiZiPaoFxPoolV2();
        configLiZiPaoFxPoolV2.AddData(FixTool.LoadData("Data/cfg_lizi_fx"));

        //Buff特效池Version2
        configBuffFxPoolV2 = new ConfigBuffFxPoolV2();
        configBuffFxPoolV2.AddData(FixTool.LoadData("Data/cfg_buff_fx"));

        //对单全屏特效Version2
        configAllSingleFxPoolV2 = new ConfigAllSingleFxPoolV2();
        configAllSingleFxPoolV2.AddData(FixTool.LoadData("Data/cfg_all_single_fx"));

        //发起方直接作用对方全屏特效池Version2
        configInvokerSingleFxPoolV2 = new ConfigInvokerSingleFxPoolV2();
        configInvokerSingleFxPoolV2.AddData(FixTool.LoadData("Data/cfg_invoker_single_fx"));

        //摄像机震动配置池Version2
        configCameraShakeInfoPoolV2 = new ConfigCameraShakeInfoPoolV2();
        configCameraShakeInfoPoolV2.AddData(FixTool.LoadData("Data/cameraShakeInfo"));

        //出战和休息对话池Version2
        configZhaoHuanPoolV2 = new ConfigZhaoHuanPoolV2();
        configZhaoHuanPoolV2.AddData(FixTool.LoadData("Data/zhaohuan"));

        //战舰池
        configShipPool = new ConfigShipPool();
        configShipPool.AddData(FixTool.LoadData("Data/cfg_ship"));

        //战舰武器
        configShipEquipPool = new ConfigShipEquipPool();
        // This is the second pool fed through LoadDataToArr.
        configShipEquipPool.AddData(FixTool.LoadDataToArr("Data/cfg_ship_equip"));

        //战舰技能池
        configShipSkillPool = new ConfigShipSkillPool();
        configShipSkillPool.AddData(FixTool.LoadData("Data/cfg_shipSkill"));

        //战舰解锁技能池
        configShipSkillSlotUnlockPool = new ConfigShipSkillSlotUnlockPool();
        configShipSkillSlotUnlockPool.AddData(FixTool.LoadData("Data/cfg_ship_unlock"));

        //战舰升级表
        configShipUpdatePool = new ConfigShipLevelUpPool();
        configShipUpdatePool.AddData(FixTool.LoadData("Data/cfg_ship_levelup"));

        // Config 战舰羁绊
        configShipBuffPool = new ConfigShipBuffPool();
        configShipBuffPool.AddData(FixTool.LoadData("Data/cfg_ship_buff"));

        //战舰战斗池Version2
        configShipFightPoolV2 = new ConfigShipFightPoolV2();
        configShipFightPoolV2.AddData(FixTool.LoadData("Data/cfg_ship_fight"));

        //签到配置池
        configSignInPool = new ConfigSignInPool();
        // Read from Data/cfg_sign_in.
        configSignInPool.AddData(FixTool.LoadData("Data/cfg_sign_in"));


        //成长基金配置
        configGrowFundPool = new CfgGrowFundPool();
        configGrowFundPool.AddData(FixTool.LoadData("Data/cfg_grow_fund"));
        //成长基金领取配置池
        configFundRewardPool = new ConfigFundRewardPool();
        configFundRewardPool.AddData(FixTool.LoadData("Data/cfg_grow_fund_reward"));

        //黑市商店配置
        configBlackMarketPool = new ConfigBlackMarketPool();
        configBlackMarketPool.AddData(FixTool.LoadData("Data/cfg_black_store"));
        //通用商店配置
        configStorePool = new ConfigStorePool();
        configStorePool.AddData(FixTool.LoadData("Data/cfg_store"));


        //VIP商店
        configVIPStorePool = new ConfigVipStorePool();
        configVIPStorePool.AddData(FixTool.LoadData("Data/cfg_vip_store"));
        //皓月商店
        configGaoDaStorePool = new ConfigGaoDaStorePool();
        configGaoDaStorePool.AddData(FixTool.LoadData("Data/cfg_mars_store"));
        //军衔商店
        configFistStorePool = new ConfigFistStorePool();
        configFistStorePool.AddData(FixTool.LoadData("Data/cfg_fist_store"));

        //每日任务配置池
        configDailyTaskPool = new ConfigDailyTaskPool();
        configDailyTaskPool.AddData(FixTool.LoadData("Data/cfg_daily_task"));

        //成就任务配置池
        configTaskPool = new ConfigTaskPool();
        configTaskPool.AddData(FixTool.LoadData("Data/cfg_task"));

        //医学培养配置池
        configMedicalPool = new ConfigMedicalPool();
        configMedicalPool.AddData(FixTool.LoadData("Data/cfg_medical"));
        //医学培养剧情表
        configMedicalStoryPool = new ConfigMedicalStoryPool();
        configMedicalStoryPool.AddData(FixTool.LoadData("Data/cfg_medical_story"));

        //医学培养问题表
        configMedicalQuestionPool = new ConfigMedicalQuestionPool();
        configMedicalQuestionPool.AddData(FixTool.LoadData("Data/cfg_medicalQuestion"));

        //回忆剧情
        configPlotAnimationPool = new ConfigPlotAnimationPool();
        configPlotAnimationPool.AddData(FixTool.LoadData("Data/cfg_animation_plot"));


//随机名字循环
        configRandomNamePool = new ConfigRandomNamePool();
        configRandomNamePool.AddData(FixTool.LoadData("Data/cfg_random_name"));

        //夺宝英雄出现坐标图
        cfgDrawPosDataPool = new CfgDrawPosDataPool();
        cfgDrawPosDataPool.AddData(FixTool.LoadData("Data/cfg_WinHeroPos"));

        //配置头像框
        staticHeadFramePool = new StaticHeadFramePool();
        staticHeadFramePool.AddData(FixTool.LoadData("Data/cfg_headframe"));

        //引导剧情
        staticStaticGuideVoPool = new StaticStaticGuideVoPoolEx();
        staticStaticGuideVoPool.AddData(FixTool.LoadData("Data/cfg_Guide"));
        // This is the only pool that gets a second call after loading. AddJumpID runs on the
        // instance that AddData has just filled.
        staticStaticGuideVoPool.AddJumpID();

        //新战斗剧情
        configNewBattleGuidePool = new ConfignNewBattleGuidePool();
        configNewBattleGuidePool.AddData(FixTool.LoadData("Data/cgf_firtfight"));


        //签到活动
        staticWealWeekPool = new StaticWealWeekPool();
        staticWealWeekPool.AddData(FixTool.LoadData("Data/cfg_weal_week"));
        //限时兑换活动
        staticActTimeExchangePool = new StaticActTimeExchangePool();
        staticActTimeExchangePool.AddData(FixTool.LoadData("Data/cfg_act_time_exchange"));
        //限时团购活动
        staticActTimeGroupBuyPool = new StaticActTimeGroupBuyPool();
        staticActTimeGroupBuyPool.AddData(FixTool.LoadData("Data/cfg_act_group_buy"));
        //限时降价活动
        staticActTimeBuyPool = new StaticActTimeBuyPool();
        staticActTimeBuyPool.AddData(FixTool.LoadData("Data/cfg_act_time_buy"));
        //买一送一活动
        staticActBuyWithOnePool = new StaticActBuyWithOnePool();
        staticActBuyWithOnePool.AddData(FixTool.LoadData("Data/cfg_act_buy_with_one"));
        //充值豪礼活动
        staticActRechargeGiftPool = new StaticActRechargeGiftPool();
        // From here, four activity tables share StaticActRechargeGiftPool, each as its own
        // instance with its own resource.
        staticActRechargeGiftPool.AddData(FixTool.LoadData("Data/cfg_act_recharge_gift"));
        //消费豪礼活动
        staticActExpenseGiftPool = new StaticActRechargeGiftPool();
        staticActExpenseGiftPool.AddData(FixTool.LoadData("Data/cfg_act_cost_gift"));
        //充值多返活动
        staticActRechargeMorePool = new StaticActRechargeGiftPool();
        staticActRechargeMorePool.AddData(FixTool.LoadData("Data/cfg_act_recharge_more"));

        //基金返利活动
        staticActFundBackPool = new StaticActRechargeGiftPool();
        staticActFundBackPool.AddData(FixTool.LoadData("Data/cfg_act_fund_back"));

//运营活动
        staticActivityPool = new StaticActivityPool();
        staticActivityPool.AddData(FixTool.LoadData("Data/cfg_activity"));

        //公测福利转盘 表格
        staticDialDropPool = new StaticDialDropPool();
        staticDialDropPool.AddData(FixTool.LoadData("Data/cfg_dial_drop"));

        //对话表
        configStoryDialogPool = new ConfigStoryDialogPool();
        configStoryDialogPool.AddData(FixTool.LoadData("Data/cfg_story_dialog"));

        //世界Boss战斗信息
        staticWorldBossDetailVoPool = new StaticWorldBossDetailVoPool();
        staticWorldBossDetailVoPool.AddData(FixTool.LoadData("Data/cfg_worldboss_detail"));

        //世界boss某宝箱伤害排名奖励
        staticWorldBossPickPrizeDetailPool = new StaticWorldBossPickPrizeDetailPool();
        staticWorldBossPickPrizeDetailPool.AddData(FixTool.LoadData("Data/cfg_worldboss_pick_prize"));

        //世界boss宝箱信息
        staticWorldBossHpPool = new StaticWorldBossHpPool();
        staticWorldBossHpPool.AddData(FixTool.LoadData("Data/cfg_worldboss_hp_reward"));

        //世界boss客户端配置信息（具体配置信息)
        staticWorldBossClientVoPool = new StaticWorldBossClientVoPool();
        staticWorldBossClientVoPool.AddData(FixTool.LoadData("Data/cfg_worldboss_client"));

        //世界boss排名奖励
        staticWorldBossRankRewardPool = new StaticWorldBossRankAwardPool();
        staticWorldBossRankRewardPool.AddData(FixTool.LoadData("Data/cfg_worldboss_rank_reward"));

        //打开世界boss的对话
        staticWorldBossTalkPool = new StaticWorldBossTalkPool();
        staticWorldBossTalkPool.AddData(FixTool.LoadData("Data/cfg_worldboss_talk"));

        //装备共鸣表
        configEquipStrenthPool = new CfgEquipStrenthPool();
        configEquipStrenthPool.AddData(FixTool.LoadData("Data/cfg_equip_strenth"));
        //语言版本池
        staticLanguagePool = new StaticLanguagePool();
        staticLanguagePool.AddData(FixTool.LoadData("Data/cfg_language"));
        //配置 货币类型表
        staticRubyTypePool = new StaticRubyTypePool();
        staticRubyTypePool.AddData(FixTool.LoadData("Data/cfg_ruby_type"));
        staticUnlockPool = new StaticUnlockPoolEx();
        staticUnlockPool.AddData(FixTool.LoadData("Data/cfg_unlock"));
        #region 团队
        //远征信息表
        staticExpeditionPool = new ConfigExpeditionPool();
        // The expedition info table and the max-team table are loaded as a pair.
        staticExpeditionPool.AddData(FixTool.LoadData("Data/cfg_expedition"));
        staticExpeditionMaxTeamPool = new ConfigExpeditionMaxTeamPool();
        staticExpeditionMaxTeamPool.AddData(FixTool.LoadData("Data/cfg_expedition_max_team"));
        #endregion
        #region 公会
        //公会捐献表
        configUnionDonatePool = new ConfigUnionDonatePool();
        configUnionDonatePool.AddData(FixTool.LoadData("Data/cfg_union_donate"));
        //公会徽章信息表
        configUnionEmblemPool = new ConfigUnionEmblemPool();
        configUnionEmblemPool.AddData(FixTool.LoadData("Data/cfg_union_emblem"));
        //公会等级信息表
        configUnionLevelPool = new ConfigUnionLevelPool();
        configUnionLevelPool.AddData(FixTool.LoadData("Data/cfg_union_level"));
        //公会边框信息表
        configUnionLevelFramePool = new ConfigUnionLevelFramePool();
        configUnionLevelFramePool.AddData(FixTool.LoadData("Data/cfg_union_level_frame"));
        #endregion

        //付费礼包 添加
        configActPaymentFirstAndOverRechargeGift = new ConfigActPaymentFirstAndOverRechargeGiftPool();
        // Read from Data/cfg_act_package.
        configActPaymentFirstAndOverRechargeGift.AddData(FixTool.LoadData("Data/cfg_act_package"));

        //VIP等级活动
        configActVip = new ConfigActVipPool();
        configActVip.AddData(FixTool.LoadData("Data/cfg_act_vip"));

        //超值好礼
        configActLuckyPackagePool = new ConfigActLuckyPackagePool();
        configActLuckyPackagePool.AddData(FixTool.LoadData("Data/cfg_act_lucky_package"));

        #region 嘉年华
        //嘉年华
        configCarnivalActivity_1 = new ConfigCarnivalActivityPool_1();
        // The first two carnival tables and the final reward table each have a distinct type.
        configCarnivalActivity_1.AddData(FixTool.LoadData("Data/cfg_act_carnival_1"));
        //嘉年华
        configCarnivalActivity_2 = new ConfigCarnivalActivityPool_2();
        configCarnivalActivity_2.AddData(FixTool.LoadData("Data/cfg_act_carnival_2"));
        //嘉年华最终大奖
        configCarnivalActivity_final = new ConfigCarnivalActivityPool_final();
        configCarnivalActivity_final.AddData(FixTool.LoadData("Data/cfg_act_carnival_final"));
        //嘉年华竞技场发起挑战次数
        config_carnival_arena_atk_num_pool = new Config_Carnival_All_Pool();
        //嘉年华竞技场最高排名
        config_carnival_arena_top_rank_Pool = new Config_Carnival_All_Pool();
        //嘉年华竞技场胜利次数
        config_carnival_arena_win_num_Pool = new Config_Carnival_All_Pool();
        //嘉年华副本完成章节数
        config_carnival_ectype_hard_pass_Pool = new Config_Carnival_All_Pool();
        //嘉年华副本完成章节数
        config_carnival_ectype_pass_Pool = new Config_Carnival_All_Pool();
        //嘉年华装备强化数
        config_carnival_equip_quality_num_Pool = new Config_Carnival_All_Pool();
        //嘉年华装备强化至X数
        config_carnival_equip_quality_strength_num_Pool = new Config_Carnival_All_Pool();
        //嘉年华副本完成章节数
        config_carnival_expedition_Pool = new Config_Carnival_All_Pool();
        //嘉年华部队战斗胜利玩家数
        config_carnival_forces_war_win_Pool = new Config_Carnival_All_Pool();
        //嘉年华获得强化材料数
        config_carnival_get_strength_material_Pool = new Config_Carnival_All_Pool();
        //嘉年华玩家等级
        config_carnival_role_level_Pool = new Config_Carnival_All_Pool();
        //嘉年华梦魇开启数量
        config_carnival_soul_quality_num_Pool = new Config_Carnival_All_Pool();
        //嘉年华梦魇解锁技能数量
        config_carnival_soul_skill_unlock_Pool = new Config_Carnival_All_Pool();
        //嘉年华梦魇技能升级总次数
        config_carnival_soul_skill_up_num_Pool = new Config_Carnival_All_Pool();
        //嘉年华爬塔胜利次数
        config_carnival_tower_win_Pool = new Config_Carnival_All_Pool();
        //嘉年华最终大奖
        config_carnival_final = new Config_carnival_final();

        // 读取
        config_carnival_arena_atk_num_pool.AddData(FixTool.LoadData("Data/cfg_carnival_arena_atk_num"), 14);
        // All fifteen shared-type pools are created first and filled afterwards. The numeric
        // argument is 14 for most of them and 15 for five: equip_quality_num,
        // equip_quality_strength_num, get_strength_material, soul_quality_num and
        // soul_skill_unlock.
        config_carnival_arena_top_rank_Pool.AddData(FixTool.LoadData("Data/cfg_carnival_arena_top_rank"), 14);
        config_carnival_arena_win_num_Pool.AddData(FixTool.LoadData("Data/cfg_carnival_arena_win_num"), 14);
        config_carnival_ectype_hard_pass_Pool.AddData(FixTool.LoadData("Data/cfg_carnival_ectype_hard_pass"), 14);
        config_carnival_ectype_pass_Pool.AddData(FixTool.LoadData("Data/cfg_carnival_ectype_pass"), 14);
        config_carnival_equip_quality_num_Pool.AddData(FixTool.LoadData("Data/cfg_carnival_equip_quality_num"), 15);
        config_carnival_equip_quality_strength_num_Pool.AddData(FixTool.LoadData("Data/cfg_carnival_equip_quality_strength_num"), 15);
        config_carnival_expedition_Pool.AddData(FixTool.LoadData("Data/cfg_carnival_expedition"), 14);
        config_carnival_forces_war_win_Pool.AddData(FixTool.LoadData("Data/cfg_carnival_forces_war_win"), 14);
        config_carnival_get_strength_material_Pool.AddData(FixTool.LoadData("Data/cfg_carnival_get_strength_material"), 15);
        config_carnival_role_level_Pool.AddData(FixTool.LoadData("Data/cfg_carnival_role_level"), 14);
        config_carnival_soul_quality_num_Pool.AddData(FixTool.LoadData("Data/cfg_carnival_soul_quality_num"), 15);
        config_carnival_soul_skill_unlock_Pool.AddData(FixTool.LoadData("Data/cfg_carnival_soul_skill_unlock"), 15);
        config_carnival_soul_skill_up_num_Pool.AddData(FixTool.LoadData("Data/cfg_carnival_soul_skill_up_num"), 14);
        config_carnival_tower_win_Pool.AddData(FixTool.LoadData("Data/cfg_carnival_tower_win"), 14);
        // config_carnival_final uses the one-argument AddData, unlike the fifteen calls before it.
        config_carnival_final.AddData(FixTool.LoadData("Data/cfg_carnival_final"));
        #endregion

        #region 军团战争
        // Five forces-war tables follow. Their resources (win_reward, daily_reward, score_reward,
        // military_forces_war_ship, announcement) map to the fields in declaration order.
        staticCfgWarWinVoPool = new ConfigCfgWarWinVoPool();
        staticCfgWarWinVoPool.AddData(FixTool.LoadData("Data/cfg_forces_war_win_reward"));

        staticCfgWarRankVoPool = new ConfigCfgWarRankVoPool();
        staticCfgWarRankVoPool.AddData(FixTool.LoadData("Data/cfg_forces_war_daily_reward"));

        staticCfgWarIntegalVoPool = new ConfigCfgWarIntegralVoPool();
        staticCfgWarIntegalVoPool.AddData(FixTool.LoadData("Data/cfg_forces_war_score_reward"));

        staticCfgMilitaryForcesWarShipVoPool = new ConfigCfgMilitaryForcesWarShipVoPool();
        staticCfgMilitaryForcesWarShipVoPool.AddData(FixTool.LoadData("Data/cfg_military_forces_war_ship"));

        staticCfgForcesWarAnnouncementVoPool = new ConfigCfgForcesWarAnnouncementVoPool();
        staticCfgForcesWarAnnouncementVoPool.AddData(FixTool.LoadData("Data/cfg_forces_war_announcement"));
        #endregion

        // The second progress marker. Everything up to the forces-war tables has been assigned by
        // this point.
        UnityEngine.Debug.LogError("mStart ------- 222");

        //领取在线奖励表
        config_Online_Gift_pool = new Config_Online_Gift_pool();
        config_Online_Gift_pool.AddData(FixTool.LoadData("Data/cfg_online_gift"));

        //七天活动配置表
        config_Seven_Days_pool = new Config_Seven_Days_pool();
        config_Seven_Days_pool.AddData(FixTool.LoadData("Data/cfg_act_seven_land"));

        //等级基金配置表
        config_Level_Up_pool = new Config_Level_Up_pool();
        config_Level_Up_pool.AddData(FixTool.LoadData("Data/cfg_act_level"));

       // Config 职业信息POOL
        configJobInfopool = new Config_Job_Info_pool();
        // Job info comes from the client variant of the resource, cfg_jobinfo_client.
        configJobInfopool.AddData(FixTool.LoadData("Data/cfg_jobinfo_client"));
        //套装表
        configSuitEquipPool = new Config_Suit_Equip_pool();
        configSuitEquipPool.AddData(FixTool.LoadData("Data/cfg_suit_equip"));
        //套装属性表
        configSuitEquipProPool = new Config_Suit_Equip_Pro_pool();
        configSuitEquipProPool.AddData(FixTool.LoadData("Data/cfg_suit_equip_pro"));

        // This load has no label of its own and reads Data/cfg_refactoring_attribute.
        configRefactoringAttributePool = new Config_Refactoring_Attribute_Pool();
        configRefactoringAttributePool.AddData(FixTool.LoadData("Data/cfg_refactoring_attribute"));

        //战斗音效表
        configGirlSound = new Config_Girl_Sound();
        configGirlSound.AddData(FixTool.LoadData("Data/cfg_girl_sound"));

        //公会商店
        configGuildStore = new Config_Guild_Store();
        configGuildStore.AddData(FixTool.LoadData("Data/cfg_union_store"));

        //活动宝箱信息
        configEventBox = new Config_Event_Box();
        configEventBox.AddData(FixTool.LoadData("Data/cfg_event_box"));

        //个服定制信息
        config185ServerPool = new Config_185Server_Pool();
        // Although this field is declared among the AppServer-table fields, it is filled here in
        // mStart and not in LoadLoginDataText.
        config185ServerPool.AddData(FixTool.LoadData("Data/cfg_185Server"));

        //登陆送礼表
        configLoginRewardPool = new Config_Login_Reward_Pool();
        configLoginRewardPool.AddData(FixTool.LoadData("Data/cfg_login_reward"));

        //隐藏界面配置表
        configSoulSkillHidePool = new Config_Soul_Skill_Hide_Pool();
        // Also declared in the AppServer block and assigned only here.
        configSoulSkillHidePool.AddData(FixTool.LoadData("Data/cfg_soul_skill_hide"));

        //运营活动的配置
        configRewardShowPool = new ConfigRewardShowPool();
        // Another AppServer-block field that gets its value from mStart.
        configRewardShowPool.AddData(FixTool.LoadData("Data/cfg_reward_show"));

        //cfg_recharge_code
        configRechargeCodePool = new ConfigRechargeCodePool();
        configRechargeCodePool.AddData(FixTool.LoadData("Data/cfg_recharge_code"));

        //可升级的技能和他的元素克制关系
        cfgShipSkillLevelUpPool = new CfgShipSkillLevelUpPool();
        // Read from Data/cfg_shipskill_levelup.
        cfgShipSkillLevelUpPool.AddData(FixTool.LoadData("Data/cfg_shipskill_levelup"));
        //充值商城
        configRechargeStorePool = new ConfigRechargeStorePool();
        configRechargeStorePool.AddData(FixTool.LoadData("Data/cfg_recharge_store"));

        //幸运转盘
        configActLuckyPool = new ConfigActLuckyPool();
        configActLuckyPool.AddData(FixTool.LoadData("Data/cfg_act_lucky"));

        //成长基金活动
        configActGrowUpFundPool = new ConfigActGrowUpFundPool();
        configActGrowUpFundPool.AddData(FixTool.LoadData("Data/cfg_act_recharge_fund"));
        // The third progress marker. After it, only the VIP and strengthening tables remain before
        // the coroutine starts.
        UnityEngine.Debug.LogError("mStart ------- 333");

        //VIP
        configVipPool = new ConfigVipPool();
        configVipPool.AddData(FixTool.LoadData("Data/cfg_vip"));

        //VIP权限描述
        configVipDescPool = new ConfigVipDescPool();
        configVipDescPool.AddData(FixTool.LoadData("Data/cfg_vip_rightDes_c"));

        //强化升级表
        cfgStrengtheningPool = new CfgStrengtheningPool();
        // cfgStrengtheningPool is the last table loaded before plot loading begins.
        cfgStrengtheningPool.AddData(FixTool.LoadData("Data/cfg_strengthening"));

        // Started last, so plot loading begins only after every pool above has been assigned. The
        // coroutine belongs to GameMain.Instance. Unity stops a coroutine when its owner's
        // GameObject is disabled or destroyed, which would leave the later plot files unloaded.
        GameMain.Instance.StartCoroutine(LoadStreamingAssets());
        
        #endregion
    }

    //读取剧情文件的数据流
    static IEnumerator GetStreamWithPath(string path)
    {
        // The path is passed as given. For plot 1205 that is JggPlotData/1205.jpd.
        HotWWW www = new HotWWW(path);
        // Yielding the request suspends this coroutine, and the bytes are read only after it
        // resumes.
        yield return www;

        // The byte array is taken before Dispose, so only the array outlives the request.
        byte[] bytes = www.bytes;
        www.Dispose();

        // The previous plot's stream is closed before it is replaced. On the first call the field
        // is null and nothing is closed.
        if (stream != null)
            stream.Close();
        // A new MemoryStream starts at position 0, which is where LoadPlotData's deserializer
        // begins reading.
        stream = new MemoryStream(bytes);
    }


    //加载全部剧情文本
    static IEnumerator LoadStreamingAssets()
    {
        //混沌之章 剧情
        yield return LoadPlotData("1205");

        //巨韧要塞 剧情
        yield return LoadPlotData("1303");

        // 符文监牢 剧情
        yield return LoadPlotData("3101");

        // 侍僧圣域 剧情
        yield return LoadPlotData("4102");

        // 梦魇巨墓 剧情
        yield return LoadPlotData("4201");

        // 梦魇深渊 剧情
        yield return LoadPlotData("4301");

        // 偏离之章 剧情
        yield return LoadPlotData("5103");

        // 失落之章 剧情
        yield return LoadPlotData("5302");

        // 灾厄封印 剧情
        yield return LoadPlotData("6202");
    }

    //读取具体的剧情文件 
    static IEnumerator LoadPlotData(string plotFile)
    {
        // Yielding the nested IEnumerator makes Unity run GetStreamWithPath to its end before the
        // next line, so stream holds this plot's bytes. LoadStreamingAssets yields each
        // LoadPlotData in turn, so only one load uses the shared stream at a time; starting them
        // side by side would let one overwrite another's stream.
        yield return GetStreamWithPath(string.Format("JggPlotData/{0}.jpd", plotFile));
        // protobuf-net reads one PlotData message from the stream's current position, which is 0
        // on the fresh stream.
        PlotData plotData = Serializer.Deserialize<PlotData>(stream);
        // The bare plot id, for example "1205", is passed with the data, not the full resource
        // path.
        PlotNodeManager.Instance.AddPlotData(plotFile, plotData);
    }

    /// <summary>
    /// Loads a text resource through HotResources and returns its lines. The text is decoded as
    /// UTF-8 and split on the newline character only, so with CRLF endings each line keeps a
    /// trailing \r. Text that ends in a newline yields an empty last element: "a\nb\n" gives ["a",
    /// "b", ""]. The loaders in this class call FixTool.LoadData, not this method.
    /// </summary>
    public static string[] LoadData(string loadUrl)
    {
        TextAsset textAsset = HotResources.Load<TextAsset>(loadUrl);
        // A missing resource is reported with its path in the log message.
        if (textAsset == null)
            Debug.LogError("没有找到" + loadUrl + "这个资源");
        // "\n"[0] is the char '\n', so this call uses the Split(params char[]) overload.
        string[] sArrayOut = System.Text.Encoding.UTF8.GetString(textAsset.bytes).Split("\n"[0]);
        return sArrayOut;
    }
}
