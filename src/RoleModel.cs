/*
 * Keeps the logged-in role's state in one singleton: currencies, VIP, sign-in, union and
 * online-reward values. Several properties wrap a private field and invoke an Action on each set
 * so subscribed UI code can redraw. Experience, level and energy pass the old and new values, and
 * the other properties pass the model itself. Update only fires updateSignal, and the VIP helpers
 * total per-level experience from the VIP config pool.
 */
using System.Linq;
using FsProject;
using UnityEngine;
using System;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;

public class RoleModel : Singleton<RoleModel>
{
    #region System.Action

    /// <summary>
    /// VIP等级，（前端界面相关）
    /// </summary>
    public Action<RoleModel> vipLevelChangeSignal;

    /// <summary>
    /// 经验，（前端界面相关）
    /// </summary>
    private int _ex;
    public int ex
    {
        set
        {
            int oldEx = _ex;
            _ex = value;
            // Fires on every assignment, even when the value is unchanged, and subscribers receive
            // the old value first, then the new one.
            if (exChangeSignal != null) exChangeSignal(oldEx, _ex);
        }
        get
        {
            return _ex;
        }
    }
    public Action<int, int> exChangeSignal;

    /// <summary>
    /// 玩家下一级需要的经验( 服务端未开放)
    /// </summary>
    public int maxExp
    {
        get
        {
            // Two formulas split at level 39. Below it the need is 4 per level, so level 10 needs
            // 40. From 39 on it is 0.8·(level−16)² − 4·level − 100, truncated to int, so level 39
            // gives 167 and level 50 gives 624.
            if (level < 39)
            {
                return 4 * level;
            }
            else
            {
                int expPerLv = (int)(0.8f * (level - 16) * (level - 16) - 4 * level - 100);
                // Above 1000 the value is rounded down to a multiple of ten: level 60 gives 1208,
                // integer division turns 1208/10 into 120, and the result is 1200.
                if (expPerLv > 1000) expPerLv = Mathf.FloorToInt(expPerLv / 10) * 10;
                return expPerLv;
            }
        }
    }

    /// <summary>
    /// 等级，（前端界面相关）
    /// </summary>
    private int _level;
    public int level
    {
        set
        {
            int oldLevel = _level;
            _level = value;
            // levelChangeSignal fires on every set, while levelReallyChangeSignal fires only when
            // the new level differs from the old one.
            if (levelChangeSignal != null) levelChangeSignal(oldLevel, _level);
            if (_level != oldLevel && levelReallyChangeSignal != null) levelReallyChangeSignal(oldLevel, _level);
        }
        get
        {
            return _level;
        }
    }
    public Action<int, int> levelChangeSignal;
    public Action<int, int> levelReallyChangeSignal;

    /// <summary>
    /// Holds the energy value from before the latest assignment, so it stays readable after
    /// energyChangeSignal has run.
    /// </summary>
    public int oldEnergy = 0;
    private int _energy;
    public int energy
    {
        set
        {
            oldEnergy = _energy;
            _energy = value;
            if (energyChangeSignal != null) energyChangeSignal(oldEnergy, _energy);
        }
        get
        {
            return _energy;
        }
    }
    public Action<int, int> energyChangeSignal;
    public string nickname;

    /// <summary>
    /// 终身卡领取情况    0：未领取过     1：已领取最近的一次终身卡
    /// </summary>
    public int lifelonRec;
    public float rechargeRMB;
    public int lifelonId;//终身卡ID	冗余字段
    public int avatarId = 4;
    /// <summary>
    /// Starts at -1 until a value is assigned, and each assignment invokes vipLevelChangeSignal
    /// with this model.
    /// </summary>
    private int _vipLv = -1;//vip等级
    public int vipLv
    {
        get { return _vipLv; }
        set
        {
            _vipLv = value;
            if (vipLevelChangeSignal != null)
                vipLevelChangeSignal(this);
        }
    }
    public int gold = 6;    //金币 = 获得钻石所需的金币
    public int diamond = 7; //钻石
    public int elem = 9;    //仙力
    public int jade = 10;   //仙玉
    public int vipExp = 11; //已充值的钱VIP1经验(等级提升后，剩下的经验)
    public int goldBuyNum = 12; //玩家剩余可购买的金币次数
    public int energyBuyNum = 13;   //玩家剩余可购买的体力次数
    public int monthCardDays = 16;
    /// <summary>
    /// 月卡领取情况：0：未领取    1已领取过
    /// </summary>
    public int monthCardRec = 17;
    public int monthCardId = 18; //月卡id
    public int headframe = 19;
    public List<ArenaUnit> tower;
    public int arenaScore = 21;//竞技场积分(取整)
    #region 展示在ui上面的
    private int _signInDays = 22;//玩家签到天数
    public int signInDays
    {
        get { return _signInDays; }
        set
        {
            _signInDays = value;
            if (signInDaysChangeSignal != null) signInDaysChangeSignal(this);
        }
    }
    /// <summary>
    /// 高达之心
    /// </summary>
    public int gundamMetal = 27;
    public bool _signIned = false;//玩家是否已签到
    public int fashion = 24; //时装id(//随机一个出来即可首次为1)
    /// <summary>
    /// 军团
    /// </summary>
    public long union_id = 28;//军团Id
    public int union_donate = 29;
    public int union_last_gold_donate_time = 30;
    public int union_last_diamond_donate_time = 31;
    public int union_job = 32; //军团职位
    public int union_money = 33;//资金 服务端保留字段
    public string union_name = ""; //军团名称
                                   /// <summary>
                                   /// 玩家战斗力(限服务端使用)
                                   /// </summary>
    public int battle_power = 35;
    /// <summary>
    /// 竞技场称号(8.1)
    /// </summary>
    public int arenaTitle = -1;
    /// <summary>
    /// 玩家已购买装备锻造单次次数
    /// </summary>
    public int manuSingleNum = 38;
    /// <summary>
    /// 玩家已购买装备锻造10次次数
    /// </summary>
    public int manuTenNum = 39;
    /// <summary>
    /// 玩家一共补签的天数
    /// </summary>
    public int _signInBuDays = 40;
    public int signInBuDays
    {
        get { return _signInBuDays; }
        set
        {
            _signInBuDays = value;
            if (signInBuDaysChangeSignal != null) signInBuDaysChangeSignal(this);
        }
    }
    /// <summary>
    /// 玩家今天已补签天数
    /// </summary>
    public int signInTodayBuDaysYet = 49;

    /// <summary>
    /// 玩家当前拥有的庆功宴金币
    /// </summary>
    public int fist_money = 41;

    /// <summary>
    /// 玩家庆功宴金币上限
    /// </summary>
    public int fist_money_max = 42;
    /// <summary>
    /// 签到领取的可获得vip经验
    /// </summary>
    public int login_reward_next_receive_need_day = 43;
    /// <summary>
    /// 签到领取的可获得奖励表ID
    /// </summary>
    public int login_reward_can_receive_id = 44;
    public int change_names = 46;

    /// <summary>
    /// 客户端用，当前（连抽双倍掉落）还剩多少天，0为没有次数
    /// </summary>
    public int event_double_drop_num = 50;

    /// <summary>
    /// 剧情连抽双倍掉落道具今日购买次数
    /// </summary>
    public int event_double_drop_today_buy_num = 51;

    /// <summary>
    /// 体力与ex完整度
    /// </summary>
    public int is_active = 52;

    #endregion
    public Action<RoleModel> updateSignal;
    public void Update()
    {
        // Only forwards to updateSignal; nothing is recalculated here.
        if (updateSignal != null) updateSignal(this);
    }
    public Action<RoleModel> signInDaysChangeSignal;
    public Action<RoleModel> signInedChangeSignal;
    public Action<RoleModel> signInBuDaysChangeSignal;
    public ExchangeCodeState exchangeCodeState;

    public bool hasPoint()
    {
        // Splits the decimal text of signInDays on '.' and reports whether exactly two parts came
        // out; SignDay adds one to the day count in that case.
        string[] temp = Singleton<RoleModel>.Instance.signInDays.ToString().Split(".".ToCharArray());
        if (temp.Length == 2)
            return true;
        else
            return false;
    }
    public int SignDay
    {
        get
        {

            if (hasPoint())
                return signInDays + 1;
            else
                return signInDays;
        }
    }

    public bool signIned
    {
        get { return _signIned; }
        set
        {
            // Invokes signInedChangeSignal on every assignment, including one that repeats the
            // current value.
            _signIned = value; if (signInedChangeSignal != null) signInedChangeSignal(this);
        }
    }

    #endregion
    public string token;
    /// <summary>
    /// r2账号id
    /// </summary>
    public string r2Uid;//R2的账户ID 后台数据
    /// <summary>
    /// 是否绑定facebook，
    /// </summary>
    public bool bindFacebook;

    public string unameDebugServer;

    public bool is_facebook_gift;

    public bool is_comment;

    /// <summary>
    /// 获得当前vip总共经验
    /// </summary>
    /// <returns></returns>
    public int getCurTotoalExp()
    {
        // Total experience is the experience of all VIP levels below vipLv plus vipExp, the amount
        // earned inside the current level. With config entries id 1 exp 100 and id 2 exp 200 and
        // none lower, vipLv 3 and vipExp 50 give 350.
        int expOther = getVipTotalExp(vipLv);
        return expOther + vipExp;
    }
    /// <summary>
    /// 获得vip从1级到某vip 所有vip等级所需总经验
    /// </summary>
    /// <param name="vip">某vip等级</param>
    /// <returns></returns>
    public int getVipTotalExp(int vip)
    {
        // VIP 0 needs no experience. Otherwise every config entry whose id is below vip adds its
        // exp and the others are skipped, so the result is the experience needed to reach vip.
        if (vip == 0) return 0;
        int TotalExp = 0;
        List<CfgVipVo> vipList = StaticDataPool.configVipPool._datapool.OrderBy(x => x.id).ToList();
        foreach (var i in vipList)
        {
            if (i.id < vip)
                TotalExp += i.exp;
        }
        return TotalExp;
    }
    public int onlineId = 0;
    public float onlineLeftSecs = 0;
    /// <summary>
    /// 设置在线奖励的数据，并发送广播
    /// </summary>
    /// <param name="onlineId"></param>
    /// <param name="onlineLeftSecs"></param>
    public void SetOnLineReward(int onlineId, int onlineLeftSecs)
    {
        // Stores the reward id and seconds left, then gives OnlineGiftModel a local start time and
        // an end time in server time: server time 1000 with 60 seconds left ends at 1061. The
        // broadcast tells listeners the online-reward state changed.
        this.onlineId = onlineId;
        this.onlineLeftSecs = onlineLeftSecs;
        Singleton<OnlineGiftModel>.Instance.firstLandStartTime = RealTime.time;
        Singleton<OnlineGiftModel>.Instance.endLandTimeSingle = GameTools.GetServerTimeToCliend() + onlineLeftSecs + 1;
        Messenger.Broadcast(NotiConst.gameModel_onlinereward_statechange_signal.ToString());
    }
}
