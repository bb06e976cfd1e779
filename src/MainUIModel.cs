/*
 * Holds main-screen activity state and has no logic of its own. It has an enum of activity type
 * codes, a flag for collapsing the right-side buttons, one untyped slot per activity kind and a
 * list of flags.
 */
using System.Collections.Generic;

public class MainUIModel
{
    public enum ActType
    {
        /// <summary>
        /// Values run in sequence except for the explicit 4. So 3 is unused, and later members
        /// count on from 4: actDailyRechargeGiftType is 5 and actDiamondDial is 21.
        /// </summary>
        actNoneType = 0,
        actTimeExchangeType,
        actTimeBuyType,
        actDailyTotalRechargeGiftType = 4, // 累充礼包
        actDailyRechargeGiftType,//每日充值，原名即每日重置型实物兑换
        actCostGiftType,//消耗活动
        actAllActStateYunYingType,//次日圣诞
        actAllRechargeActStateType,//圣诞充值类
        actPaymentActStateType, //圣诞消费类
        actBuildGoldType,//合成精灵金
        actBuildDiamondSoulType,//合成之魂钻
        actBuildDiamondEquipType,//合成复活石钻
        actBuildRateSoulType,//合成之魂概率
        actArena,//至尊擂台
        actExclusiveExchange,//专属兑换
        actSingleRecharge,//单笔充值
        actContinuousRecharge,//连续充值
        actSingleRechargeDiamond,//累计充值兑换钻石
        actRechargeGiftTypeDiamond,//累计充值兑换钻石
        actDailyTotalRechargeGiftTypeDiamond, // 累充兑换钻石
        actDiamondDial,//钻石转盘
    }

    public bool isActBtnZipView = false;//右边按钮 前端缩进逻辑
    #region 旧的活动类型,
    /// <summary>
    /// Each slot is typed object, so any value can be stored in it and readers must cast it back.
    /// </summary>
    public object actTimeExchangeOld = null;
    public object actTimeBuyOld = null;
    public object actDailyTotalRechargeGiftOld = null;
    public object actDailyRechargeGiftOld = null;
    public object actCostGiftOld = null;
    public object actBuildGoldOld = null;
    public object actBuildDiamondSoulOld = null;
    public object actBuildDiamondEquipOld = null;
    public object actBuildRateSoulOld = null;
    public object actArenaOld = null;
    public object actExclusiveExchangeOld = null;
    public object actDiamondDialOld = null;
    public object actSingleRechargeOld = null;
    public object actContinuousRechargeOld = null;
    public object actRechargeGiftDiamondOld = null;
    public object actDailyTotalRechargeGiftDiamondOld = null;
    public object actSingleRechargeDiamondOld = null;


    public object actAllActStateYunYingOld = null;
    public object actAllRechargeActStateOld = null;
    public object actPaymentActStateOld = null;
    /// <summary>
    /// Created empty rather than null, so it can be counted or added to without a null check.
    /// </summary>
    public List<bool> actAllActStateYunYingListOld = new List<bool>();
    #endregion

}
