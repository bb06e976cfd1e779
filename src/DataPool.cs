/*
 * Keeps the client's cached copy of the player's account: role fields, heroes, items, stages,
 * expeditions, ships and reddot flags, plus helpers that read it. handleCache applies one server
 * cache response. It re-anchors the server clock, then adds, patches or removes entries for each
 * unit according to optType. Along the way it mirrors role fields into RoleModel and raises
 * Messenger broadcasts and SDKManager notices. mStart has to run first, because the lookup
 * dictionaries stay null until it creates them. The remaining methods derive counts, costs and
 * hero stats from this cache and the static config pools.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using SimpleJSON;
using System.Linq;
using proto.dralezo;
using System;
using com.lorlatra.xxjn;
using com.lorlatra.battlemodule;


/// <summary>
/// Singleton. The JSON helpers below reach the account data through
/// Singleton&lt;DataPool&gt;.Instance rather than through this.
/// </summary>
public class DataPool : Singleton<DataPool>
{
    #region//Add 2015.5.23 
    public int noteId;
    public string roleName;
    public int roleCreateTime;
    public long roleId;
    /// <summary>
    /// The last server timestamp received by handleCache. It pairs with startServerTime, the
    /// realtimeSinceStartup value at that moment, so GetServerTime can extrapolate. Both stay at
    /// zero until a response with tm &gt; 0 arrives.
    /// </summary>
    private int serverTime;
    private float startServerTime = 0;
    /// <summary>
    /// Invoked with null each time the reddot property setter stores a value. No other member of
    /// this class invokes it.
    /// </summary>
    public System.Action<System.Object> updataReddot;

    //cache--
    public List<CachePacket> cachePackerVec = new List<CachePacket>();

    //server--
    public LoginResponse loginVo = new LoginResponse();

    #region//Add 2015.6.5 Manger 开始

    /// <summary>
    /// Each static property forwards to the shared instance of its type on every read. DataPool
    /// keeps no reference of its own, so these add no state.
    /// </summary>
    public static MilitaryManager mMilitaryManager
    {
        get { return Singleton<MilitaryManager>.Instance; }
    }

    public static OnlineGiftModel onlineGiftModel
    {
        get { return Singleton<OnlineGiftModel>.Instance; }
    }
    public static MedicalManager medicalManager
    {
        get { return Singleton<MedicalManager>.Instance; }
    }
    public static DatadetailManager dataManager
    {
        get { return Singleton<DatadetailManager>.Instance; }

    }
    public static EctypeModel ectypeModel
    {
        get { return Singleton<EctypeModel>.Instance; }
    }
    public static EventModel eventModel
    {
        get { return Singleton<EventModel>.Instance; }
    }
    public static GlobalShareFightData shareFightData
    {
        get { return GlobalShareFightData.Instance; }
    }

    #endregion //Add 2015.6.5 Manger 结束

    #region//Add 2015.5.29 主角数据 开始

    /// <summary>
    /// These are created with the DataPool object, not in mStart, so a later mStart call does not
    /// reset them.
    /// </summary>
    public BossArmyManager armyMgr = new BossArmyManager();
    /// <summary>
    /// Account record. Its chapterStarRec (a JSON array in text form) and its activity list are
    /// read and edited below. handleCache also writes its first-recharge fields when the reddot
    /// says so.
    /// </summary>
    public Roler acountInfo = new Roler();
    public ActiveManger mActiveManager = new ActiveManger();
    public GuildManager mGuildManager = new GuildManager();
    public ExpeditionManager mExpeditionManager = new ExpeditionManager();
    public bool initMoneyPanel = false;
    /// <summary>
    /// Role snapshot. An add unit replaces the whole object and a set unit patches single fields,
    /// with RoleModel receiving the same values alongside. canGaiZao and getAcountExp read gold and
    /// level from here.
    /// </summary>
    public CacheRoler roleInfo = new CacheRoler();

    /// <summary>
    /// Parses chapterStarRec as a JSON array and converts every element with AsInt, so the string
    /// nodes written by AddChapterBoxInfo come back as ints.
    /// </summary>
    public List<int> GetAllFuBenBoxProgress()
    {
        string listStr = Singleton<DataPool>.Instance.acountInfo.chapterStarRec;
        JSONArray listJSON = JSON.Parse(listStr).AsArray;

        List<int> reValue = new List<int>();
        foreach (JSONNode item in listJSON)
        {
            reValue.Add(item.AsInt);
        }
        return reValue;

    }

    /// <summary>
    /// Returns the account's own activity list rather than a copy, so a caller that changes the
    /// list changes the account data.
    /// </summary>
    public List<NotifyActivity> getAllActivity()
    {
        List<NotifyActivity> actList = Singleton<DataPool>.Instance.acountInfo.activity;
        return actList;

    }

    /// <summary>
    /// Round-trips chapterStarRec: parse it, append rewardId as a string node, serialize, and write
    /// the text back. Nothing checks for an existing entry, so adding the same id twice records it
    /// twice.
    /// </summary>
    public void AddChapterBoxInfo(int rewardId)
    {
        string listStr = Singleton<DataPool>.Instance.acountInfo.chapterStarRec;
        JSONArray listJSON = JSON.Parse(listStr).AsArray;
        listJSON.Add(rewardId + "");
        string newStr = listJSON.ToString();

        Singleton<DataPool>.Instance.acountInfo.chapterStarRec = newStr;
    }
    public int guideId = 1;

    //每日领取
    public MailModel mailModel = new MailModel();
    public LevelRewardModel levelRewardModel = new LevelRewardModel();
    public SevenLandrewardModel sevenLandRewardModel = new SevenLandrewardModel();
    public MainUIModel mainUiModel = new MainUIModel();
    public FocusOnGooglePlayModel focusOnGooglePlayModel = new FocusOnGooglePlayModel();

    //消息播报
    public List<Message> mListServerMessage = new List<Message>();
    #endregion////Add 2015.5.29 主角数据 结束
    #region//Add 2015.5.25 背包，装备，英雄 开始

    /// <summary>
    /// Heroes keyed by server db id. herosSoulIDDic indexes the same CacheSoul objects by config
    /// soulId, and handleCache adds to and removes from both together. Both are null until mStart.
    /// </summary>
    public Dictionary<long, CacheSoul> herosDic = null;
    public Dictionary<int, CacheSoul> herosSoulIDDic = null;



    /// <summary>
    /// Items keyed by db id. itemsDicByItemID holds one object per config itemId, whichever was
    /// added first, and the stack-count lookups GetHaveItemCount and GetHeroFragMentNum read it.
    /// </summary>
    public Dictionary<long, CacheItem> itemsDic = null;
    public Dictionary<int, CacheItem> itemsDicByItemID = null;

    /// <summary>
    /// Stages keyed by ectypeId and expeditions keyed by expeditionDbId. The set branch of
    /// handleCache indexes both without checking, so a set unit has to follow an add unit for the
    /// same key.
    /// </summary>
    public Dictionary<int, CacheEctype> ectypeDic = null;
    public Dictionary<long, CacheExpedition> expeditionDic = null;


    public CommonReward roleLevelUpReward = null;




    #region//机娘背包模块

    /// <summary>
    /// Must run before handleCache or any lookup here, because the dictionaries are null until this
    /// point. Calling it again swaps in empty dictionaries and re-runs Init on the three ship
    /// managers. The reddot backing field is written directly, so updataReddot does not fire.
    /// </summary>
    public void mStart()
    {
        herosDic = new Dictionary<long, CacheSoul>();
        herosSoulIDDic = new Dictionary<int, CacheSoul>();
        Singleton<ShipMgr>.Instance.Init();

        Singleton<ShipSkillMgr>.Instance.Init();
        Singleton<ShipEquipPackage>.Instance.Init();


        itemsDic = new Dictionary<long, CacheItem>();
        itemsDicByItemID = new Dictionary<int, CacheItem>();

        ectypeDic = new Dictionary<int, CacheEctype>();
        expeditionDic = new Dictionary<long, CacheExpedition>();

        _reddot = new CacheReddot();
    }

    #endregion//机娘背包模块

    public ExpeditionModel expeditionModel = new ExpeditionModel();

    /// <summary>
    /// Backing field for reddot. Only assignments through the property notify updataReddot.
    /// </summary>
    private CacheReddot _reddot = null;
    /// <summary>
    /// Copy of reddot.type, refreshed by both the add and the set branch of handleCache.
    /// </summary>
    public long reddotReminderValue = 0;

    public CacheReddot reddot
    {
        get { return _reddot; }
        // Stores the value first and notifies second, so a listener that reads reddot sees the new
        // object. The callback receives null, not the value.
        set
        {
            _reddot = value;
            if (updataReddot != null) updataReddot(null);
        }
    }

    //消耗钻石，购买金币次数,增长公式为min(基础金币购入钻石消耗cgt×购买次数+初始购买价格cgt,上限金币购入钻石消耗cgt )
    public static int DiamondUse_OnBuyGold(int aledayBuyNum)
    {
        // If the three constants were 10, 20 and 100, three earlier purchases would cost min(3*10
        // + 20, 100) = 50. Eight or more earlier purchases reach the cap of 100.
        return Mathf.Min(aledayBuyNum *
                         GameTools.GetConstForClientValue(105) +
                        GameTools.GetConstForClientValue(104), GameTools.GetConstForClientValue(106));

    }
    //购买体力的钻石涨幅
    public static int DiamondUse_OnBuyEreny(int aledayBuyNum)
    {
        // Looks up the row for the next purchase, aledayBuyNum + 1. A player with 0 buys so far
        // therefore pays the cost stored in row 1.
        int diamond = StaticDataPool.configBuyEnergyPool.GetCfgBuyEnergyVo(aledayBuyNum + 1).cost;
        return diamond;

    }

    /// <summary>
    /// 获取服务器时间
    /// </summary>
    /// <returns></returns>
    public int GetServerTime()
    {
        // Adds the seconds elapsed since the last sync, truncated to int, to the stored server
        // time. Example: tm 1000 stored at realtime 50.0 and read at 62.7 returns 1000 + 12 =
        // 1012. Before any sync, this returns whole seconds since startup.
        return serverTime + (int)(Time.realtimeSinceStartup - startServerTime);
    }

    /// <summary>
    /// One CacheUnit can carry several payloads: role, hero, item, stage, expedition, ship, ship
    /// skill, ship equip, reddot and tip. optType decides what happens to all of them: 1 adds, 2
    /// patches present fields, 3 removes. Other optType values change nothing. RoleModel.Update
    /// runs once at the end and also after each role patch.
    /// </summary>
    public void handleCache(CacheResponse vo)
    {
        // A tm of 0 or less leaves the clock anchor as it is. A positive tm re-anchors serverTime
        // and startServerTime together.
        if (vo.tm > 0)
        {
            serverTime = vo.tm;
            startServerTime = Time.realtimeSinceStartup;
        }
        foreach (CacheUnit cache in vo.cache)
        {
            // Add branch. A key that is already cached is skipped rather than overwritten, except
            // for items, which the block after the item add replaces. New field values for
            // existing entries therefore have to arrive through optType 2.
            if (cache.optType == 1)//增加
            {

                //英雄
                if (cache.soul != null)
                {
                    // Heroes are deduplicated by db id only, and both indexes receive the same
                    // object.
                    if (!herosDic.ContainsKey(cache.soul.id))
                    {
                        herosSoulIDDic.Add(cache.soul.soulId, cache.soul);
                        herosDic.Add(cache.soul.id, cache.soul);
                    }
                }
                if (cache.item != null)
                {
                    if (!itemsDic.ContainsKey(cache.item.id))
                    {
                        // Only the first instance of a config itemId enters the by-itemId index.
                        // Later instances with the same itemId live in itemsDic alone. The add
                        // signal goes out once for each newly cached db id.
                        if (!itemsDicByItemID.ContainsKey(cache.item.itemId))
                            itemsDicByItemID.Add(cache.item.itemId, cache.item);
                        itemsDic.Add(cache.item.id, cache.item);
                        Messenger.Broadcast(NotiConst.gameModel_bagModel_addone_item_Signal.ToString());
                    }

                }
                // Runs after the add above. For a new item it stores the same object again. For a
                // db id that was already cached, it swaps in the incoming object in itemsDic, and
                // in the by-itemId index when that key exists.
                if (cache.item != null)
                {
                    if (itemsDic.ContainsKey(cache.item.id))
                    {
                        itemsDic[cache.item.id] = cache.item;
                    }

                    if (itemsDicByItemID.ContainsKey(cache.item.itemId))
                    {
                        itemsDicByItemID[cache.item.itemId] = cache.item;
                    }

                }
                if (cache.ectype != null)
                {
                    if (!ectypeDic.ContainsKey(cache.ectype.ectypeId))
                    {
                        ectypeDic.Add(cache.ectype.ectypeId, cache.ectype);
                    }
                }
                if (cache.expedition != null)
                {
                    if (!expeditionDic.ContainsKey(cache.expedition.expeditionDbId))
                    {
                        expeditionDic.Add(cache.expedition.expeditionDbId, cache.expedition);
                    }
                }
                // A role in an add unit replaces roleInfo wholesale and copies every field into
                // RoleModel. signIned and two other 0/1 integer flags become bools on the way.
                if (cache.roler != null)
                {
                    roleInfo = cache.roler;
                    RoleModel roleVo = Singleton<RoleModel>.Instance;
                    roleVo.nickname = cache.roler.nickname;
                    roleVo.ex = cache.roler.exp;
                    roleVo.level = cache.roler.level;
                    roleVo.avatarId = cache.roler.avatarId;
                    roleVo.vipLv = cache.roler.vipLv;
                    roleVo.gold = cache.roler.gold;
                    roleVo.diamond = cache.roler.diamond;
                    roleVo.energy = cache.roler.energy;
                    roleVo.elem = cache.roler.elem;
                    roleVo.jade = cache.roler.jade;
                    roleVo.vipExp = cache.roler.vipExp;
                    roleVo.goldBuyNum = cache.roler.goldBuyNum;
                    roleVo.energyBuyNum = cache.roler.energyBuyNum;
                    roleVo.monthCardDays = cache.roler.monthCardDays;
                    roleVo.monthCardRec = cache.roler.monthCardRec;
                    roleVo.monthCardId = cache.roler.monthCardId;
                    roleVo.lifelonRec = cache.roler.lifelonRec;
                    roleVo.lifelonId = cache.roler.lifelonId;
                    roleVo.headframe = cache.roler.headframe;
                    roleVo.tower = cache.roler.tower;
                    roleVo.arenaScore = cache.roler.arenaScore;
                    roleVo.signInDays = cache.roler.signInDays;
                    roleVo.signIned = (cache.roler.signIned == 1 ? true : false);
                    roleVo.signInBuDays = cache.roler.signInBuDays;
                    roleVo.signInTodayBuDaysYet = cache.roler.signInTodayBuDaysYet;
                    roleVo.fashion = cache.roler.fashion;
                    // The online reward id and its remaining seconds go in through SetOnLineReward
                    // rather than as plain fields.
                    roleVo.SetOnLineReward(cache.roler.onlineId, cache.roler.onlineLeftSecs);
                    roleVo.gundamMetal = cache.roler.gundamMetal;//add 2015.10.22
                    roleVo.union_id = cache.roler.union_id;
                    roleVo.union_job = cache.roler.union_job;
                    roleVo.union_donate = cache.roler.union_donate;
                    roleVo.union_last_gold_donate_time = cache.roler.union_last_gold_donate_time;
                    roleVo.union_last_diamond_donate_time = cache.roler.union_last_diamond_donate_time;
                    roleVo.union_money = cache.roler.union_money;
                    roleVo.union_name = cache.roler.union_name;
                    roleVo.battle_power = cache.roler.battle_power;
                    roleVo.manuSingleNum = cache.roler.manuSingleNum;
                    roleVo.manuTenNum = cache.roler.manuTenNum;
                    roleVo.fist_money = cache.roler.fist_money;
                    roleVo.fist_money_max = cache.roler.fist_money_max;
                    roleVo.login_reward_next_receive_need_day = cache.roler.login_reward_next_receive_need_day;
                    roleVo.login_reward_can_receive_id = cache.roler.login_reward_can_receive_id;
                    roleVo.exchangeCodeState = cache.roler.exchange_code_is_open;
                    roleVo.change_names = cache.roler.change_names;
                    roleVo.is_facebook_gift = (cache.roler.is_facebook_gift == 1 ? true : false);
                    roleVo.is_comment = (cache.roler.is_comment == 1 ? true : false);
                    roleVo.event_double_drop_num = cache.roler.event_double_drop_num;
                    roleVo.event_double_drop_today_buy_num = cache.roler.event_double_drop_today_buy_num;
                    roleVo.is_active = cache.roler.is_active;
                }

                #region//Add 2015.0702 机娘
                /**messageType=4
（1）新开机娘：尚未拥有过的机娘，对该机娘增、删、改的操作都会新开订制详细该机娘的结构；
（2）对机娘的属性修改  ：现有已拥有过的机娘，会根据订制修改该机娘的属性
（3）道具、技能：和前面所提到的一样。
（需要注意的是删除道具的时候，如果道具使用中，该机娘的结构中对应技能和装备格子的dbid要清零***********************）************/
                if (cache.ship != null)
                {
                    // A ship is built only when ShipMgr has no entry for this db id. An existing
                    // ship stays as it is until a set unit arrives.
                    if (Singleton<ShipMgr>.Instance.GetByDBID(cache.ship.id) == null)
                    {

                        // Static config for this shipId, which decides below which equip slots are
                        // open.
                        CfgShipVo configVo = StaticDataPool.configShipPool._datapool.Find(delegate (CfgShipVo x) { return x.id == cache.ship.shipId; });

                        // One skill slot per skillFieldUnlock entry: 0 means locked and any other
                        // value unlocked. The slot's skill db id comes from the same index of
                        // skillId, so skillId needs at least as many entries.
                        ShipSkillSlot[] skill_slots = new ShipSkillSlot[cache.ship.skillFieldUnlock.Count];
                        for (int i = 0; i < skill_slots.Length; i++)
                        {
                            ShipSkillSlot slot;
                            slot = new ShipSkillSlot()
                            {
                                isLock = cache.ship.skillFieldUnlock[i] == 0 ? true : false,
                                skillDbId = cache.ship.skillId[i],

                            };
                            skill_slots[i] = slot;

                        }

                        ShipEquipSlot[] equip_slots;

                        // Equip slots follow equipId. The config slot state at each index decides
                        // the lock: 0 locks the slot and leaves its type unset, and any other
                        // value is cast to ShipEquipType. Example: state 3 at index 1 gives an
                        // open slot whose type has value 3.
                        equip_slots = new ShipEquipSlot[cache.ship.equipId.Count];
                        for (int i = 0; i < equip_slots.Length; i++)
                        {
                            ShipEquipSlot slot = new ShipEquipSlot();
                            slot.shipEquipDbId = cache.ship.equipId[i];
                            int canEquipType = configVo.GetEquipSlotState(i);

                            slot.isLock = canEquipType == 0;
                            if (!slot.isLock)
                                slot.shipEquipType = (ShipEquipType)canEquipType;

                            equip_slots[i] = slot;

                        }

                        // onBattle and onExpedition arrive as 0/1 integers and become bools here.
                        Ship ship = new Ship
                        {
                            dbId = cache.ship.id,
                            shipId = cache.ship.shipId,
                            onBattle = (cache.ship.onBattle == 1 ? true : false),
                            onExpedition = (cache.ship.onExpedition == 1 ? true : false),
                            durable = cache.ship.durable,
                            level = cache.ship.level,
                            skill_slots = skill_slots,
                            equip_slots = equip_slots
                        };


                        Singleton<ShipMgr>.Instance.Add(cache.ship.id, ship);
                    }

                }
                if (cache.shipskill != null)
                {
                    // Skills are deduplicated by a linear search on db id before a new entry is
                    // appended.
                    if (Singleton<ShipSkillMgr>.Instance.skills.Find(delegate (ShipSkill t) { return t.shipSkillDbId == cache.shipskill.id; }) == null)
                    {
                        Singleton<ShipSkillMgr>.Instance.skills.Add(new ShipSkill
                        {
                            shipSkillDbId = cache.shipskill.id,
                            shipSkillId = cache.shipskill.skillId,
                            skillLv = cache.shipskill.skillLv,

                        });
                    }
                }


                if (cache.shipEquipItem != null)
                {
                    // An equipment piece is added only when its db id is not yet in the package.
                    if (Singleton<ShipEquipPackage>.Instance.GetByDBID(cache.shipEquipItem.id) == null)
                    {
                        ShipEquip equip = new ShipEquip
                        {
                            shipEquipDbId = cache.shipEquipItem.id,
                            shipEquipId = cache.shipEquipItem.itemId,
                            ownerId = cache.shipEquipItem.ownerId
                        };

                        Singleton<ShipEquipPackage>.Instance.AddItem(equip);

                    }

                }
                #endregion//Add 2015.0702 机娘
                // The three reminder flags are read before the new reddot is stored and compared
                // with the same flags read afterwards. A notice is sent only for a flag that goes
                // from false to true. Assigning through the property also fires updataReddot.
                if (cache.reddot != null)
                {
                    //获取原始红点提示信息
                    bool build = GameTools.GetRubyReminderView(RubyType.DIAMOND_MANU);
                    bool hp = GameTools.GetRubyReminderView(RubyType.ENERGY);
                    bool hr = GameTools.GetRubyReminderView(RubyType.EXPEDITION);

                    reddot = cache.reddot;
                    reddotReminderValue = reddot.type;

                    // While the first-recharge view is active, the account's three first-recharge
                    // fields are set to 1, 0 and 0.
                    if (GameTools.GetRubyView(RubyType.FIRST_RECHARGE))
                    {
                        acountInfo.is_first_recharge = 1;
                        acountInfo.first_recharge_gift = 0;
                        acountInfo.is_overflow_gift = 0;
                    }

                    // Without gameData the reddot is still stored, but no notice is sent for this
                    // update.
                    if (GameDataManager.Instance.gameData != null)
                    {
                        if (!build && GameTools.GetRubyReminderView(RubyType.DIAMOND_MANU))
                        {
                            SDKManager.sendNotice(GameDataManager.Instance.gameData.bNoticeBuildFreeEnable, 51586);
                        }
                        if (!hp && GameTools.GetRubyReminderView(RubyType.ENERGY))
                        {
                            SDKManager.sendNotice(GameDataManager.Instance.gameData.bNoticeEnergySupplyEnable, 51587);
                        }
                        if (!hr && GameTools.GetRubyReminderView(RubyType.EXPEDITION))
                        {
                            SDKManager.sendNotice(GameDataManager.Instance.gameData.bNoticeExpeditionCompleteEnable, 51589);
                        }
                    }



                }


                // Shows an achievement tip for the tip's type. Nothing is cached.
                if (cache.taskCompleteTip != null)
                {

                    Singleton<SceneMgr>.Instance.CreateAchievementTip(cache.taskCompleteTip.type);
                }


            }
            else if (cache.optType == 2)//设置
            {

                // Set branch. Each role field is copied only when its underscore-prefixed
                // companion is non-null, so absent fields keep their old values. roleInfo and
                // RoleModel are written as a pair, and RoleModel.Update runs after the whole role
                // patch.
                if (cache.roler != null)
                {
                    if (cache.roler._nickname != null)
                    {
                        roleInfo.nickname = cache.roler.nickname;
                        Singleton<RoleModel>.Instance.nickname = cache.roler.nickname;
                    }
                    if (cache.roler._exp != null)
                    {
                        roleInfo.exp = cache.roler.exp;
                        Singleton<RoleModel>.Instance.ex = cache.roler.exp;
                    }
                    // A level change also broadcasts the level signal, after both copies hold the
                    // new value.
                    if (cache.roler._level != null)
                    {
                        roleInfo.level = cache.roler.level;
                        Singleton<RoleModel>.Instance.level = cache.roler.level;
                        Messenger.Broadcast(NotiConst.gameModel_PlayInfo_Level_Signal.ToString());

                    }
                    if (cache.roler._avatarId != null)
                    {
                        roleInfo.avatarId = cache.roler.avatarId;
                        Singleton<RoleModel>.Instance.avatarId = cache.roler.avatarId;
                    }
                    if (cache.roler._vipLv != null)
                    {
                        roleInfo.vipLv = cache.roler.vipLv;
                        Singleton<RoleModel>.Instance.vipLv = cache.roler.vipLv;
                    }
                    if (cache.roler._gold != null)
                    {
                        roleInfo.gold = cache.roler.gold;
                        Singleton<RoleModel>.Instance.gold = cache.roler.gold;
                    }
                    if (cache.roler._diamond != null)
                    {
                        roleInfo.diamond = cache.roler.diamond;
                        Singleton<RoleModel>.Instance.diamond = cache.roler.diamond;
                    }
                    // The energy notice fires only when energy rises from below the level's
                    // display limit to at or above it. The check reads the old roleInfo.energy, so
                    // it has to come before the overwrite. Example: limit 120, old 118, new 121
                    // sends it; old 120, new 125 does not. The limit uses roleInfo.level, which a
                    // level in this same unit has already updated.
                    if (cache.roler._energy != null)
                    {
                        //足够了，不足够了
                        if ((cache.roler.energy > roleInfo.energy) && (roleInfo.energy < Formula.GetCurShowEnergyLimit(roleInfo.level)) && (cache.roler.energy >= Formula.GetCurShowEnergyLimit(roleInfo.level)))
                        {

                            if (GameDataManager.Instance.gameData != null)
                            {
                                SDKManager.sendNotice(GameDataManager.Instance.gameData.bNoticeEnergyFullEnable, 51588);
                            }
                        }
                        roleInfo.energy = cache.roler.energy;
                        Singleton<RoleModel>.Instance.energy = cache.roler.energy;
                    }
                    if (cache.roler._elem != null)
                    {
                        roleInfo.elem = cache.roler.elem;
                        Singleton<RoleModel>.Instance.elem = cache.roler.elem;
                    }
                    if (cache.roler._jade != null)
                    {
                        roleInfo.jade = cache.roler.jade;
                        Singleton<RoleModel>.Instance.jade = cache.roler.jade;
                    }
                    if (cache.roler._vipExp != null)
                    {
                        roleInfo.vipExp = cache.roler.vipExp;
                        Singleton<RoleModel>.Instance.vipExp = cache.roler.vipExp;
                    }
                    if (cache.roler._goldBuyNum != null)
                    {

                        roleInfo.goldBuyNum = cache.roler.goldBuyNum;
                        Singleton<RoleModel>.Instance.goldBuyNum = cache.roler.goldBuyNum;
                    }
                    if (cache.roler._energyBuyNum != null)
                    {

                        roleInfo.energyBuyNum = cache.roler.energyBuyNum;
                        Singleton<RoleModel>.Instance.energyBuyNum = cache.roler.energyBuyNum;
                    }
                    if (cache.roler._monthCardDays != null)
                    {
                        roleInfo.monthCardDays = cache.roler.monthCardDays;
                        Singleton<RoleModel>.Instance.monthCardDays = cache.roler.monthCardDays;
                    }
                    if (cache.roler._monthCardRec != null)
                    {
                        roleInfo.monthCardRec = cache.roler.monthCardRec;
                        Singleton<RoleModel>.Instance.monthCardRec = cache.roler.monthCardRec;

                    }
                    if (cache.roler._monthCardId != null)
                    {
                        roleInfo.monthCardId = cache.roler.monthCardId;
                        Singleton<RoleModel>.Instance.monthCardId = cache.roler.monthCardId;

                    }

                    if (cache.roler._headframe != null)
                    {
                        roleInfo.headframe = cache.roler.headframe;
                        Singleton<RoleModel>.Instance.headframe = cache.roler.headframe;

                    }


                    // The tower list is replaced only when the incoming list is non-empty, so an
                    // empty list leaves both copies unchanged. Clear plus AddRange keeps the
                    // existing list objects, so code holding them sees the new contents.
                    if (cache.roler.tower != null && cache.roler.tower.Count > 0)
                    {
                        Debug.Log("....................... 更新 爬塔可挑战人员信息");
                        roleInfo.tower.Clear();
                        roleInfo.tower.AddRange(cache.roler.tower);
                        Singleton<RoleModel>.Instance.tower.Clear();
                        Singleton<RoleModel>.Instance.tower.AddRange(cache.roler.tower);
                    }

                    if (cache.roler._arenaScore != null)
                    {
                        roleInfo.arenaScore = cache.roler.arenaScore;
                        Singleton<RoleModel>.Instance.arenaScore = cache.roler.arenaScore;

                    }
                    if (cache.roler._signInDays != null)
                    {

                        roleInfo.signInDays = cache.roler.signInDays;
                        Singleton<RoleModel>.Instance.signInDays = cache.roler.signInDays;
                    }
                    if (cache.roler._signIned != null)
                    {

                        roleInfo.signIned = cache.roler.signIned;
                        Singleton<RoleModel>.Instance.signIned = cache.roler.signIned == 1;
                    }
                    if (cache.roler._signInTodayBuDaysYet != null)
                    {

                        roleInfo.signInTodayBuDaysYet = cache.roler.signInTodayBuDaysYet;
                        Singleton<RoleModel>.Instance.signInTodayBuDaysYet = cache.roler.signInTodayBuDaysYet;
                    }
                    if (cache.roler._fashion != null)
                    {

                        roleInfo.fashion = cache.roler.fashion;
                        Singleton<RoleModel>.Instance.fashion = cache.roler.fashion;
                    }
                    // onlineId controls both online fields. onlineLeftSecs is copied along with it
                    // and is not checked on its own.
                    if (cache.roler._onlineId != null)
                    {

                        roleInfo.onlineId = cache.roler.onlineId;
                        roleInfo.onlineLeftSecs = cache.roler.onlineLeftSecs;
                        Singleton<RoleModel>.Instance.SetOnLineReward(cache.roler.onlineId, cache.roler.onlineLeftSecs);

                    }
                    if (cache.roler._gundamMetal != null)
                    {

                        roleInfo.gundamMetal = cache.roler.gundamMetal;
                        Singleton<RoleModel>.Instance.gundamMetal = cache.roler.gundamMetal;
                    }
                    if (cache.roler._union_id != null)
                    {

                        roleInfo.union_id = cache.roler.union_id;
                        Singleton<RoleModel>.Instance.union_id = cache.roler.union_id;

                    }
                    if (cache.roler._union_job != null)
                    {

                        roleInfo.union_job = cache.roler.union_job;
                        Singleton<RoleModel>.Instance.union_job = cache.roler.union_job;
                    }
                    if (cache.roler._union_donate != null)
                    {

                        roleInfo.union_donate = cache.roler.union_donate;
                        Singleton<RoleModel>.Instance.union_donate = cache.roler.union_donate;
                    }
                    if (cache.roler._union_last_gold_donate_time != null)
                    {

                        roleInfo.union_last_gold_donate_time = cache.roler.union_last_gold_donate_time;
                        Singleton<RoleModel>.Instance.union_last_gold_donate_time = cache.roler.union_last_gold_donate_time;

                    }
                    if (cache.roler._union_last_diamond_donate_time != null)
                    {

                        roleInfo.union_last_diamond_donate_time = cache.roler.union_last_diamond_donate_time;
                        Singleton<RoleModel>.Instance.union_last_diamond_donate_time = cache.roler.union_last_diamond_donate_time;
                    }
                    if (cache.roler._union_money != null)
                    {

                        roleInfo.union_money = cache.roler.union_money;
                        Singleton<RoleModel>.Instance.union_money = cache.roler.union_money;
                    }
                    // union_name is tested directly for null rather than through a companion
                    // member.
                    if (cache.roler.union_name != null)
                    {

                        roleInfo.union_name = cache.roler.union_name;
                        Singleton<RoleModel>.Instance.union_name = cache.roler.union_name;
                    }
                    if (cache.roler._battle_power != null)
                    {

                        roleInfo.battle_power = cache.roler.battle_power;
                        Singleton<RoleModel>.Instance.battle_power = cache.roler.battle_power;
                    }
                    if (cache.roler._manuSingleNum != null)
                    {

                        roleInfo.manuSingleNum = cache.roler.manuSingleNum;
                        Singleton<RoleModel>.Instance.manuSingleNum = cache.roler.manuSingleNum;
                    }
                    if (cache.roler._manuTenNum != null)
                    {

                        roleInfo.manuTenNum = cache.roler.manuTenNum;
                        Singleton<RoleModel>.Instance.manuTenNum = cache.roler.manuTenNum;
                    }

                    if (cache.roler._signInBuDays != null)
                    {
                        roleInfo.signInBuDays = cache.roler.signInBuDays;
                        Singleton<RoleModel>.Instance.signInBuDays = cache.roler.signInBuDays;
                    }
                    if (cache.roler._fist_money != null)
                    {
                        roleInfo.fist_money = cache.roler.fist_money;
                        Singleton<RoleModel>.Instance.fist_money = cache.roler.fist_money;
                    }
                    if (cache.roler._fist_money_max != null)
                    {
                        roleInfo.fist_money_max = cache.roler.fist_money_max;
                        Singleton<RoleModel>.Instance.fist_money_max = cache.roler.fist_money_max;
                    }
                    if (cache.roler._login_reward_next_receive_need_day != null)
                    {

                        roleInfo.login_reward_next_receive_need_day = cache.roler.login_reward_next_receive_need_day;
                        Singleton<RoleModel>.Instance.login_reward_next_receive_need_day = cache.roler.login_reward_next_receive_need_day;
                    }
                    if (cache.roler._login_reward_can_receive_id != null)
                    {

                        roleInfo.login_reward_can_receive_id = cache.roler.login_reward_can_receive_id;
                        Singleton<RoleModel>.Instance.login_reward_can_receive_id = cache.roler.login_reward_can_receive_id;
                    }

                    if (cache.roler._change_names != null)
                    {
                        roleInfo.change_names = cache.roler.change_names;
                        Singleton<RoleModel>.Instance.change_names = cache.roler.change_names;
                    }
                    if (cache.roler._is_facebook_gift != null)
                    {
                        roleInfo.is_facebook_gift = cache.roler.is_facebook_gift;
                        Singleton<RoleModel>.Instance.is_facebook_gift = (cache.roler.is_facebook_gift == 1 ? true : false);
                    }
                    if (cache.roler._is_comment != null)
                    {
                        roleInfo.is_comment = cache.roler.is_comment;
                        Singleton<RoleModel>.Instance.is_comment = (cache.roler.is_comment == 1 ? true : false);
                    }

                    if (cache.roler._event_double_drop_num != null)
                    {
                        roleInfo.event_double_drop_num = cache.roler.event_double_drop_num;
                        Singleton<RoleModel>.Instance.event_double_drop_num = cache.roler.event_double_drop_num;
                    }
                    if (cache.roler._event_double_drop_today_buy_num != null)
                    {
                        roleInfo.event_double_drop_today_buy_num = cache.roler.event_double_drop_today_buy_num;
                        Singleton<RoleModel>.Instance.event_double_drop_today_buy_num = cache.roler.event_double_drop_today_buy_num;
                    }
                    if (cache.roler._is_active != null)
                    {
                        roleInfo.is_active = cache.roler.is_active;
                        Singleton<RoleModel>.Instance.is_active = cache.roler.is_active;
                    }

                    Singleton<RoleModel>.Instance.Update();

                }

                // Patches a hero in place. The db id must already be in herosDic, because the
                // indexer is used without a check. herosSoulIDDic holds the same object, so it
                // sees these changes too.
                if (cache.soul != null)
                {
                    CacheSoul soul = herosDic[cache.soul.id];

                    if (cache.soul._id != null)
                    {
                        soul.id = cache.soul.id;
                    }
                    if (cache.soul._soulId != null)
                    {
                        soul.soulId = cache.soul.soulId;
                    }
                    if (cache.soul._level != null)
                    {
                        soul.level = cache.soul.level;
                    }
                    if (cache.soul._exp != null)
                        soul.exp = cache.soul.exp;
                    if (cache.soul._equips != null)
                        soul.equips = cache.soul.equips;
                    if (cache.soul._strength != null)
                        soul.strength = cache.soul.strength;
                    if (cache.soul._remould != null)
                    {
                        soul.remould = cache.soul.remould;
                    }
                    if (cache.soul._quality != null)
                    {
                        soul.quality = cache.soul.quality;
                    }
                    if (cache.soul._deads != null)
                    {
                        soul.deads = cache.soul.deads;
                    }
                    if (cache.soul._fashion != null)
                    {
                        soul.fashion = cache.soul.fashion;
                    }
                    if (cache.soul._skill_lv_1 != null)
                    {
                        Debug.Log("handleCache cache.soul.skill_lv_1 " + cache.soul.skill_lv_1);
                        soul.skill_lv_1 = cache.soul.skill_lv_1;
                    }
                    if (cache.soul._skill_lv_2 != null)
                    {
                        Debug.Log("handleCache cache.soul.skill_lv_2 " + cache.soul.skill_lv_2);
                        soul.skill_lv_2 = cache.soul.skill_lv_2;
                    }
                    if (cache.soul._skill_lv_3 != null)
                    {
                        Debug.Log("handleCache cache.soul.skill_lv_3 " + cache.soul.skill_lv_3);
                        soul.skill_lv_3 = cache.soul.skill_lv_3;
                    }
                    if (cache.soul._skill_lv_4 != null)
                    {
                        Debug.Log("handleCache cache.soul.skill_lv_4 " + cache.soul.skill_lv_4);
                        soul.skill_lv_4 = cache.soul.skill_lv_4;
                    }
                    if (cache.soul._skill_lv_5 != null)
                    {
                        Debug.Log("handleCache cache.soul.skill_lv_5 " + cache.soul.skill_lv_5);
                        soul.skill_lv_5 = cache.soul.skill_lv_5;
                    }
                    if (cache.soul._battleState != null)
                    {
                        Debug.Log("handleCache cache.soul.skill_lv_5 " + cache.soul.skill_lv_5);
                        soul.battleState = cache.soul.battleState;
                    }
                    if (cache.soul._refactor_num != null)
                    {
                        Debug.Log("handleCache cache.soul.refactor_num " + cache.soul.refactor_num);
                        soul.refactor_num = cache.soul.refactor_num;
                    }
                    if (cache.soul._refactor_hp_prepared != null)
                    {
                        Debug.Log("handleCache cache.soul.refactor_hp_prepared " + cache.soul.refactor_hp_prepared);
                        soul.refactor_hp_prepared = cache.soul.refactor_hp_prepared;
                    }
                    if (cache.soul._refactor_atk_prepared != null)
                    {
                        Debug.Log("handleCache cache.soul.refactor_atk_prepared " + cache.soul.refactor_atk_prepared);
                        soul.refactor_atk_prepared = cache.soul.refactor_atk_prepared;
                    }
                    if (cache.soul._refactor_def_prepared != null)
                    {
                        Debug.Log("handleCache cache.soul.refactor_def_prepared " + cache.soul.refactor_def_prepared);
                        soul.refactor_def_prepared = cache.soul.refactor_def_prepared;
                    }
                    if (cache.soul._refactor_light_resist_prepared != null)
                    {
                        Debug.Log("handleCache cache.soul.refactor_light_resist_prepared " + cache.soul.refactor_light_resist_prepared);
                        soul.refactor_light_resist_prepared = cache.soul.refactor_light_resist_prepared;
                    }
                    if (cache.soul._refactor_hp != null)
                    {
                        Debug.Log("handleCache cache.soul.refactor_hp " + cache.soul.refactor_hp);
                        soul.refactor_hp = cache.soul.refactor_hp;
                    }
                    if (cache.soul._refactor_atk != null)
                    {
                        Debug.Log("handleCache cache.soul.refactor_atk " + cache.soul.refactor_atk);
                        soul.refactor_atk = cache.soul.refactor_atk;
                    }
                    if (cache.soul._refactor_def != null)
                    {
                        Debug.Log("handleCache cache.soul.refactor_def " + cache.soul.refactor_def);
                        soul.refactor_def = cache.soul.refactor_def;
                    }
                    if (cache.soul._refactor_light_resist != null)
                    {
                        Debug.Log("handleCache cache.soul.refactor_light_resist " + cache.soul.refactor_light_resist);
                        soul.refactor_light_resist = cache.soul.refactor_light_resist;
                    }

                    // One change signal per patched hero, carrying its db id.
                    Messenger.Broadcast_1<long>(NotiConst.gameModel_soul_changeSingal.ToString(), cache.soul.id);
                }
                if (cache.item != null)//对应道具更新
                {
                    // Patches an item in place. The db id must already be in itemsDic. The
                    // by-itemId index is written only when both itemId and num are present and
                    // that key exists, and the incoming object is what gets stored there.
                    CacheItem item = itemsDic[cache.item.id];

                    if (cache.item._id != null) item.id = cache.item.id;
                    if (cache.item._itemId != null) item.itemId = cache.item.itemId;
                    if (cache.item._num != null) item.num = cache.item.num;
                    if (cache.item._level != null) item.level = cache.item.level;
                    if (cache.item._ownerId != null) item.ownerId = cache.item.ownerId;
                    if (cache.item._sellPrice != null) item.sellPrice = cache.item.sellPrice;


                    if (cache.item._itemId != null && cache.item._num != null)
                    {
                        if (itemsDicByItemID.ContainsKey(cache.item.itemId))
                        {
                            itemsDicByItemID[cache.item.itemId] = cache.item;
                        }

                    }

                    // The change signal is broadcast for every item in a set unit, even when none
                    // of its fields were present.
                    Messenger.Broadcast(NotiConst.gameModel_bagModel_changeone_item_Signal.ToString());


                }
                if (cache.ectype != null)
                {
                    CacheEctype ectype = ectypeDic[cache.ectype.ectypeId];

                    if (cache.ectype._ectypeId != null) ectype.ectypeId = cache.ectype.ectypeId;

                    if (cache.ectype._star != null)
                    {
                        // The old star count is read before it is overwritten. A change from 0 to
                        // 1 marks the first clear of that stage.
                        int plasStar = ectype.star;
                        if (plasStar == 0 && cache.ectype.star == 1)//表明是一个新的可挑战副本通关
                        {

                            EctypeChapterInfo chapterInfo = Singleton<EctypeModel>.Instance.getChapter(cache.ectype.ectypeId);

                            // Selection moves on only when the cleared stage is the furthest
                            // attackable stage of the furthest attackable chapter. If it was the
                            // chapter's last stage, the next chapter becomes selected and is
                            // flagged for its unlock effect. Otherwise the chapter's selected
                            // stage moves to the next stage, with its create effect flagged.
                            if (chapterInfo.chapterId == Util.GetMaxCanAttackChapterId() &&

                                cache.ectype.ectypeId == Util.GetMaxCanAttackEctypeId()
                            )
                            {
                                if (chapterInfo.lastEctype.ectypeId == cache.ectype.ectypeId)
                                {
                                    Debug.Log("之前选择的章节是" + Singleton<EctypeModel>.Instance.curSelectChapter.chapterId);

                                    Singleton<EctypeModel>.Instance.curSelectChapter =
                                        Singleton<EctypeModel>.Instance.NextChapter(chapterInfo.chapterId, true);
                                    Singleton<EctypeModel>.Instance.curSelectChapter.needShowEffect = true;
                                    Debug.Log("章节" + Singleton<EctypeModel>.Instance.curSelectChapter.chapterId + "解锁");
                                }
                                else
                                {
                                    Debug.Log("之前选择的关卡是" + chapterInfo.select_ectype.ectypeId);
                                    chapterInfo.select_ectype = chapterInfo.NextEctypeUnitInfo(chapterInfo.select_ectype.ectypeId, true);
                                    chapterInfo.select_ectype.needShowCreateEffect = true;
                                    Debug.Log("关卡" + chapterInfo.select_ectype.ectypeId + "解锁");
                                }


                            }
                        }

                        // Stored after the unlock check, which needed the old value.
                        ectype.star = cache.ectype.star;


                    }
                    if (cache.ectype._dayAtkNum != null) ectype.dayAtkNum = cache.ectype.dayAtkNum;
                    if (cache.ectype._dayResetNum != null) ectype.dayResetNum = cache.ectype.dayResetNum;
                }
                if (cache.expedition != null)
                {
                    CacheExpedition expedition = expeditionDic[cache.expedition.expeditionDbId];
                    if (cache.expedition._expeditionId != null)
                        expedition.expeditionId = cache.expedition.expeditionId;
                    if (cache.expedition._expeditionDbId != null)
                        expedition.expeditionDbId = cache.expedition.expeditionDbId;
                    if (cache.expedition._startTime != null)
                        expedition.startTime = cache.expedition.startTime;
                    // The expedition member list is replaced only for a non-empty incoming list.
                    // Clearing and re-adding keeps the same list object.
                    if (cache.expedition.soulDbId != null && cache.expedition.soulDbId.Count > 0)
                    {
                        expedition.soulDbId.Clear();
                        foreach (long item in cache.expedition.soulDbId)
                            expedition.soulDbId.Add(item);
                    }
                    if (cache.expedition._shipDbId != null)
                        expedition.shipDbId = cache.expedition.shipDbId;

                }

                #region//Add 2015.0702 机娘






                // Patches a ship. ShipMgr must already hold it. The slot lists are written by
                // index into the arrays built when the ship was added, and only for non-empty
                // incoming lists, so an incoming list may not be longer than those arrays.
                if (cache.ship != null)
                {
                    Ship ship = Singleton<ShipMgr>.Instance.GetByDBID(cache.ship.id);




                    if (cache.ship._level != null)
                    {

                        ship.level = cache.ship.level;

                    }
                    if (cache.ship._shipId != null)
                    {
                        ship.shipId = cache.ship.shipId;

                    }

                    if (cache.ship._onBattle != null)
                        ship.onBattle = (cache.ship.onBattle == 1 ? true : false);

                    if ((cache.ship.skillId != null) && (cache.ship.skillId.Count > 0))
                    {
                        for (int i = 0; i < cache.ship.skillId.Count; i++)
                        {

                            long cacheResposeSSCacheskillVal = cache.ship.skillId[i];

                            ship.skill_slots[i].skillDbId = cacheResposeSSCacheskillVal;


                        }
                    }

                    if (cache.ship._onExpedition != null)
                        ship.onExpedition = (cache.ship.onExpedition == 1 ? true : false);



                    if (cache.ship._level != null)
                        ship.level = cache.ship.level;
                    // Unlock values map as in the add branch: 0 locks and anything else unlocks.
                    if ((cache.ship.skillFieldUnlock != null) && (cache.ship.skillFieldUnlock.Count > 0))
                    {
                        for (int i = 0; i < cache.ship.skillFieldUnlock.Count; i++)
                        {
                            int value = cache.ship.skillFieldUnlock[i];

                            ship.skill_slots[i].isLock = value == 0 ? true : false;
                        }

                    }
                    if (cache.ship._durable != null)
                        ship.durable = cache.ship.durable;

                    // Only the equipped db ids change here. Slot lock and slot type keep the
                    // values taken from config when the ship was added.
                    if ((cache.ship.equipId != null) && (cache.ship.equipId.Count > 0))
                    {
                        for (int i = 0; i < cache.ship.equipId.Count; i++)
                        {

                            long equipVal = cache.ship.equipId[i];

                            ship.equip_slots[i].shipEquipDbId = equipVal;

                        }
                    }

                }

                if (cache.shipskill != null)
                {
                    // Ship skills and ship equipment each patch one field, skill level and owner
                    // id respectively. The entry must already exist in its manager.
                    ShipSkill sc = Singleton<ShipSkillMgr>.Instance.GetByDBID(cache.shipskill.id);
                    if (cache.shipskill._skillLv != null)
                    {
                        sc.skillLv = cache.shipskill.skillLv;
                    }

                }
                if (cache.shipEquipItem != null)
                {
                    ShipEquip sc = Singleton<ShipEquipPackage>.Instance.GetByDBID(cache.shipEquipItem.id);
                    if (cache.shipEquipItem._ownerId != null)
                    {
                        sc.ownerId = cache.shipEquipItem.ownerId;
                    }
                }
                #endregion//Add 2015.0702 机娘
                // Uses the same false-to-true notice check as the add branch. Here, though,
                // reddot.type is written on the existing object rather than through the property,
                // so updataReddot does not fire.
                if (cache.reddot != null)
                {
                    if (cache.reddot._type != null)
                    {

                        bool build = GameTools.GetRubyReminderView(RubyType.DIAMOND_MANU);
                        bool hp = GameTools.GetRubyReminderView(RubyType.ENERGY);
                        bool hr = GameTools.GetRubyReminderView(RubyType.EXPEDITION);

                        reddot.type = cache.reddot.type;

                        reddotReminderValue = reddot.type;

                        if (GameDataManager.Instance.gameData != null)
                        {
                            if (!build && GameTools.GetRubyReminderView(RubyType.DIAMOND_MANU))
                            {
                                SDKManager.sendNotice(GameDataManager.Instance.gameData.bNoticeBuildFreeEnable, 51586);
                            }

                            if (!hp && GameTools.GetRubyReminderView(RubyType.ENERGY))
                            {
                                SDKManager.sendNotice(GameDataManager.Instance.gameData.bNoticeEnergySupplyEnable, 51587);
                            }

                            if (!hr && GameTools.GetRubyReminderView(RubyType.EXPEDITION))
                            {
                                SDKManager.sendNotice(GameDataManager.Instance.gameData.bNoticeExpeditionCompleteEnable, 51589);
                            }
                        }

                    }
                }

            }
            else if (cache.optType == 3)//删除
            {
                // Delete branch. Both hero indexes drop their keys, and Dictionary.Remove on a
                // missing key does nothing.
                if (cache.soul != null)
                {
                    herosDic.Remove(cache.soul.id);
                    herosSoulIDDic.Remove(cache.soul.soulId);
                }
                if (cache.item != null)
                {

                    long id = cache.item.id;

                    itemsDic.Remove(cache.item.id);
                    itemsDicByItemID.Remove(cache.item.itemId);

                    // Any package panel selection that points at the removed db id is cleared, so
                    // no panel keeps an item that is no longer cached.
                    PackageModel packageModel = Singleton<PackageModel>.Instance;
                    if (packageModel.itemTabSelect != null
                        && packageModel.itemTabSelect.id == id)
                    {
                        packageModel.itemTabSelect = null;
                    }
                    if (packageModel.equipTabSelect != null
                        && packageModel.equipTabSelect.id == id)
                    {

                        packageModel.equipTabSelect = null;
                    }
                    if (packageModel.fragmentSelect != null
                        && packageModel.fragmentSelect.id == id)
                    {

                        packageModel.fragmentSelect = null;
                    }
                    if (packageModel.drawTabSelect != null
                        && packageModel.drawTabSelect.id == id)
                    {

                        packageModel.drawTabSelect = null;
                    }
                    Messenger.Broadcast(NotiConst.gameModel_bagModel_removeone_item_Signal.ToString());

                }
                if (cache.ectype != null)
                {
                    ectypeDic.Remove(cache.ectype.ectypeId);
                }
                if (cache.expedition != null)
                {
                    expeditionDic.Remove(cache.expedition.expeditionDbId);
                }
                #region//Add 2015.0702 机娘
                // Ship-side deletions are handed to their managers by db id.
                if (cache.ship != null)
                {
                    Singleton<ShipMgr>.Instance.Remove(cache.ship.id);
                }


                if (cache.shipskill != null)
                {


                    Singleton<ShipSkillMgr>.Instance.Remove(cache.shipskill.id);
                }
                if (cache.shipEquipItem != null)
                {

                    Singleton<ShipEquipPackage>.Instance.DeleteByDbID(cache.shipEquipItem.id);
                }
                #endregion//Add 2015.0702 机娘

            }

        }
        #region//Add 2015.5.26 不知道是干嘛的 开始
        //删除缓存.

        if (cachePackerVec.Count > 0 && vo.type == cachePackerVec[0].data.type)
        {
            // Only a response whose type matches the head of cachePackerVec touches the queue. The
            // head is dropped unless the type is 4 or 256 and surplus_num is still non-zero.
            // Example: type 4 with surplus_num 2 keeps the head, while type 4 with 0, or type 7,
            // drops it. If anything remains, the head is sent next, so a kept head goes out again.
            if (!(vo.type == 4 || vo.type == 256) || vo.surplus_num == 0)
            {
                CollectionHelper.Remove<CachePacket>(cachePackerVec, cachePackerVec[0]);

            }

            //缓存存在，继续处理缓存.
            if (cachePackerVec.Count > 0)
                GameMain.Instance.Send(cachePackerVec[0]);

        }
        #endregion//Add 2015.5.26 不知道是干嘛的 结束

        // Runs once per response, whatever payloads were present.
        Singleton<RoleModel>.Instance.Update();
    }

    #endregion//Add 2015.5.25 背包，装备，英雄 开始

    #region//添加动态约定常量
    /// <summary>
    /// Levels up to 39 use 4 x level x an integer factor, and higher levels use a quadratic in
    /// (level - 16). Both factors are truncated to int. The value is then rounded down: below 10 to
    /// a whole number, below 1000 to tens, and otherwise to hundreds.
    /// </summary>
    public int getAcountExp()
    {
        float value = 0;

        int playerLevel = roleInfo.level;
        if (playerLevel <= 39)
        {
            // Level 39: (39/7 + 1) * 1.7 / 10 + 1 = 2.117, truncated to 2, so the value is 4 * 39
            // * 2 = 312, returned as 310. Level 14 gives factor 1 and 56, returned as 50.
            int epx_modulus = (int)((playerLevel / 7d + 1) * 1.7 / 10 + 1);
            value = 4 * playerLevel * epx_modulus;
        }

        else
        {
            // Level 50: (50/7 + 1) * 2.5 / 10 + 1 = 3.04, truncated to 3. Then (0.8 * 34^2 - 200 -
            // 100) * 3 = 1874.4, returned as 1800.
            int exp_modulus = (int)((playerLevel / 7d + 1) * 2.5 / 10 + 1);
            value = (0.8f * Mathf.Pow(playerLevel - 16, 2) - playerLevel * 4 - 100) * exp_modulus;
        }

        if (value < 10) return (int)Mathf.Floor(value);
        else if (value < 1000) return (int)(value / 10) * 10;
        else return (int)(value / 100) * 100;
    }

    /// <summary>
    /// Job types 1 to 4 take their text from GameTools.GetErrCodeText with codes 51405 to 51408.
    /// Any other type returns an empty string.
    /// </summary>
    public string getGuildJobName(int type)
    {
        string jobName = "";
        switch (type)
        {
            case 1:
                jobName = GameTools.GetErrCodeText(51405, new string[0]);
                break;
            case 2:
                jobName = GameTools.GetErrCodeText(51406, new string[0]);
                break;
            case 3:
                jobName = GameTools.GetErrCodeText(51407, new string[0]);
                break;
            case 4:
                jobName = GameTools.GetErrCodeText(51408, new string[0]);
                break;
        }
        return jobName;
    }
    #endregion

    #endregion

    #region//10.9 替换GlobalTools的工具类GetShipStarName()方法
    //方法 星级名称 <param name="shipQualityId">装备或机娘的品质</param>
    private string[] typeConent = { "other", "weapon", "armoured"
                                    ,"shield","core","Upgrade Parts","Appended Parts","blueprints","Equipment pieces",
                                    "gift","box","key","agentia","materials ","Store Refresh Order ","mothership drawing",
                                    "Energy core","比武令"
,"支票"
,"母舰建造材料"
,"机娘经验芯片"
,"英雄经验核心"
,"扫荡券"
,"VIP卡"
,  "强化石","建造卷"
,  "金币卡"
,  "钻石卡"
,  "金币建造卷"
,  "钻石建造卷"
    };
    /// <summary>
    /// Indexes typeConent by the enum's numeric value, so only values 0 to 29, the array's 30
    /// entries, are in range. Names are returned exactly as written, in mixed languages.
    /// </summary>
    public string getTypeName(ItemType itemType)
    {
        return typeConent[(int)itemType];


    }
    /// <summary>
    /// Seven names, indexed directly by type, so only 0 to 6 are in range.
    /// </summary>
    private string[] BingZhongConent = {"Unlimited","Fighter","Assaulter","Armorer",
         "Pistoler","Shotter","Sniper"};
    public string getBingZhongName(int type)
    {
        return BingZhongConent[type];
    }
    #endregion
    #region//查看道具数量
    /// <summary>
    /// Currency ids read the matching RoleModel counter. Any other id needs a config row with a
    /// non-zero overlay: an unknown id or a non-stacking item logs an error and returns 0. An id
    /// that is not held returns 0, and a held one returns num of the single object kept for it in
    /// itemsDicByItemID.
    /// </summary>
    public int GetHaveItemCount(int itemID)
    {
        switch (itemID)
        {
            case (int)ItemId.PARTNER_ID_GOLD:
                {
                    return Singleton<RoleModel>.Instance.gold;
                }
            case (int)ItemId.PARTNER_ID_DIAMOND:
                {
                    return Singleton<RoleModel>.Instance.diamond;
                }
            case (int)ItemId.PARTNER_ID_JADE:
                {
                    return Singleton<RoleModel>.Instance.jade;
                }
            case (int)ItemId.PARTNER_ID_ARENASCORE:
                {
                    return Singleton<RoleModel>.Instance.arenaScore;
                }
            case (int)ItemId.PARTNER_ID_GUNDAMMETAL:
                {
                    return Singleton<RoleModel>.Instance.gundamMetal;
                }
            case (int)ItemId.PARTNER_ID_UNIONMONEY:
                {
                    return Singleton<RoleModel>.Instance.union_money;
                }
            case (int)ItemId.PARTNER_ID_DOBATTLESCOREMONEY:
                {
                    return Singleton<RoleModel>.Instance.fist_money;
                }
            case (int)ItemId.PARTNER_ID_ENERGY:
                {
                    return Singleton<RoleModel>.Instance.energy;
                }
            default:
                //物品道具数量
                ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(itemID);

                if (itemVo == null)
                {
                    Debug.LogError("严重错误!!! 没有找到存在的道具ID" + itemID);
                    return 0;
                }

                if (itemVo.overlay == 0)
                {
                    Debug.LogError("道具不可叠加");

                    return 0;
                }
                if (!itemsDicByItemID.ContainsKey(itemID)) return 0;
                return itemsDicByItemID[itemID].num;
        }
    }
    # endregion

    # region//10.12 替换GlobalTools的工具类GetItemVoById()方法
    /// <summary>
    /// Thin wrappers over the item config pool. The CacheItem overload looks up by the item's
    /// config itemId.
    /// </summary>
    public ConfigItemVo getItemVo(int itemId)
    {
        ConfigItemVo vo = StaticDataPool.configItemPool.GetConfigItemVo(itemId);
        return vo;
    }
    public ConfigItemVo getItemVo(CacheItem item)
    {
        return getItemVo(item.itemId);
    }
    #endregion


    /// <summary>
    /// 10.15 获取背包中对应类型的装备
    /// </summary>
    /// <param name="itemType"></param>
    /// <returns></returns>
    #region//获取背包数据源
    public bool isEquipType(int itmeId)
    {
        ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(itmeId);
        if (itemVo == null)
        {
            return false;
        }
        // Item types 1 to 6 inclusive count as equipment. Unknown ids return false.
        return (itemVo.type >= 1) && (itemVo.type <= 6);
    }

    /// <summary>
    /// Linear scan of every cached item, comparing its config type. The config lookup is used
    /// without a check, so each cached item needs a config row.
    /// </summary>
    public List<CacheItem> getItemsByType(ItemType itemType)
    {
        List<CacheItem> values = new List<CacheItem>();
        foreach (CacheItem item in itemsDic.Values)
        {
            if (getItemVo(item).type == (int)itemType) values.Add(item);
        }
        return values;
    }
    /// <summary>
    /// 查找指定道具数据
    /// </summary>
    /// <param name="itemId">道具ID</param>
    /// <returns>道具数据列表</returns>
    public List<CacheItem> getItemsById(int itemId)
    {
        // Unlike the by-itemId index, which keeps one object, this returns every cached instance
        // with the given config id. The list is empty when none are held.
        List<CacheItem> values = new List<CacheItem>();
        foreach (CacheItem item in itemsDic.Values)
        {
            if (item.itemId == itemId) values.Add(item);
        }
        return values;
    }
    #endregion

    /// <summary>
    /// 建造材料查询
    /// </summary>
    /// <param name="configHero"></param>
    /// <returns></returns>
    #region//10.15 替换GlobalTools的工具类GetHeroFragMentNum()方法
    public int GetHeroFragMentNum(int soulId)
    {
        // The fragment count comes from looking up the hero config's frag_id in the by-itemId
        // index. It is 0 when none are held.
        ConfigHeroVo configHero = StaticDataPool.configHeroPool.GetConfigHeroVo(soulId);
        if (!itemsDicByItemID.ContainsKey((int)configHero.frag_id)) return 0;
        return itemsDicByItemID[(int)configHero.frag_id].num;
    }

    /// <summary>
    /// 判断数据池是否拥有足够的整编建造碎片
    /// </summary>
    /// <param name="configHero"></param>
    /// <returns></returns>
    public bool HasEngoushHeroFragment(ConfigHeroVo configHero)
    {
        // Enough means the held count is at least compose_frag_num. With 50 required, 49 returns
        // false and 50 returns true.
        if (!itemsDicByItemID.ContainsKey((int)configHero.frag_id)) return false;
        if (itemsDicByItemID[(int)configHero.frag_id].num < (int)configHero.compose_frag_num) return false;

        return true;
    }

    public enum JinJieJudgeResult
    {
        low_level,
        aleady_to_max_strengLv,
        material_not_enough,
        gold_not_enough,
        can
    }

    public enum GaiZaoJudgeResult
    {
        aleady_to_max_star,
        material_not_enough,
        gold_not_enough,
        can
    }
    #endregion

    #region//英雄数据相关

    /// <summary>
    /// Returns null for an unknown db id.
    /// </summary>
    public CacheSoul GetHerosFormDic(long id)
    {
        if (herosDic.ContainsKey(id))
            return herosDic[id];
        return null;
    }

    /// <summary>
    /// Looks up by config soulId and returns null when no cached hero has it.
    /// </summary>
    public CacheSoul HasHero(int soulId)
    {
        if (!herosSoulIDDic.ContainsKey(soulId)) return null;
        return herosSoulIDDic[soulId];

    }

    /// <summary>
    /// A zero restriction in config means no requirement, and each non-zero one must be met.
    /// Example: a level restriction of 30, no deads restriction and a hero at level 29 returns
    /// false. The db id must be in herosDic.
    /// </summary>
    public bool canBaoYi(long dbId)
    {
        CacheSoul hero = herosDic[dbId];
        //检查资本
        ConfigHeroVo conf = StaticDataPool.configHeroPool.GetConfigHeroVo(hero.soulId);
        bool canBaoyi = true;
        if ((int)conf.fashion_restrict_lv != 0)
        {
            if (hero.level < (int)conf.fashion_restrict_lv)
            {
                canBaoyi = false;
            }
        }
        if ((int)conf.fashion_restrict_deads != 0)
        {
            if (hero.deads < (int)conf.fashion_restrict_deads)
            {
                canBaoyi = false;
            }
        }
        return canBaoyi;
    }

    /// <summary>
    /// Below soulMaxQuality, the fragment and gold needs are the entries at index quality - 1 of
    /// the comma-separated remould_num and remould_gold. For quality 2 and remould_num "10,20,40"
    /// the fragment need is 20. Fragments are checked before gold, so a hero short of both gets
    /// material_not_enough. Gold is read from roleInfo.
    /// </summary>
    public GaiZaoJudgeResult canGaiZao(long dbId)
    {
        CacheSoul hero = herosDic[dbId];
        if (hero.quality < SystemDataContant.soulMaxQuality)//判断等级
        {
            ConfigHeroVo configHero = StaticDataPool.configHeroPool.GetConfigHeroVo(hero.soulId);
            //获取改造碎片要求
            int needFragment = int.Parse(configHero.remould_num.Split(',')[hero.quality - 1]);
            //获取改造碎片背包里拥有的
            int hasFragment = GetHeroFragMentNum(hero.soulId);
            if (hasFragment < needFragment)
            {
                return GaiZaoJudgeResult.material_not_enough;
            }
            //获取进阶金币要求
            int needGold = int.Parse(configHero.remould_gold.Split(',')[hero.quality - 1]);
            if (roleInfo.gold < needGold)
            {
                return GaiZaoJudgeResult.gold_not_enough;
            }

            return GaiZaoJudgeResult.can;
        }
        return GaiZaoJudgeResult.aleady_to_max_star;
    }

    public float[] getHeroAttributeGrow(long dbId)
    {
        List<float> result = new List<float>();
        CacheSoul myHero = herosDic[dbId];
        ConfigHeroVo configHero = StaticDataPool.configHeroPool.GetConfigHeroVo(myHero.soulId);
        // Per-level growth for each stat is the entry at index quality - 1 of its comma-separated
        // config string. The loop below adds the strength growth entries for each quality above
        // the config's base quality, up to the hero's. Example: base quality 2 and hero quality 4
        // add the entries at indexes 2 and 3. The result is hp, atk, def, light_resist in that
        // order.
        float hp_grow = float.Parse(configHero.hp_up_lv.Split(',')[myHero.quality - 1]);
        float atk_grow = float.Parse(configHero.atk_up_lv.Split(',')[myHero.quality - 1]);
        float def_grow = float.Parse(configHero.def_up_lv.Split(',')[myHero.quality - 1]);
        float light_resist_grow = float.Parse(configHero.light_resist_up_lv.Split(',')[myHero.quality - 1]);

        float hp_strength_grow = 0;
        float atk_strength_grow = 0;
        float def_strength_grow = 0;
        float light_resist_strength_grow = 0;
        for (int i = configHero.quality + 1; i <= myHero.quality; ++i)
        {
            hp_strength_grow += float.Parse(configHero.hp_up_streng_lv.Split(',')[i - 1]);
            atk_strength_grow += float.Parse(configHero.atk_up_streng_lv.Split(',')[i - 1]);
            def_strength_grow += float.Parse(configHero.def_up_streng_lv.Split(',')[i - 1]);
            light_resist_strength_grow += float.Parse(configHero.light_resist_up_streng_lv.Split(',')[i - 1]);
        }
        result.Add(hp_grow + hp_strength_grow);
        result.Add(atk_grow + atk_strength_grow);
        result.Add(def_grow + def_strength_grow);
        result.Add(light_resist_grow + light_resist_strength_grow);

        return result.ToArray();
    }

    /// <summary>
    /// 暴击率 躲避率 攻击间隔 移动速度 射击距离  有系数
    /// </summary>
    /// <param name="dbId"></param>
    /// <param name="isReally"></param>
    /// <returns></returns>
    public float[] getHeroAttribute(long dbId, bool isReally = true)
    {
        float[] result;
        CacheSoul myHero = herosDic[dbId];
        ConfigHeroVo configHero = StaticDataPool.configHeroPool.GetConfigHeroVo(myHero.soulId);
        float[] grow = getHeroAttributeGrow(dbId);

        float hp_grow = grow[0];
        float atk_grow = grow[1];
        float def_grow = grow[2];
        float light_resist_grow = grow[3];

        // hp, atk, def and light_resist grow linearly with level from the config base. Example:
        // base hp 500, growth 12.5 and level 10 give 625. The remaining stats come straight from
        // config.
        float hp = configHero.hp + hp_grow * myHero.level;
        float atk = configHero.atk + atk_grow * myHero.level;
        float def = configHero.def + def_grow * myHero.level;
        float light_resist = configHero.light_resist + light_resist_grow * myHero.level;
        float crit = configHero.crit;
        float dodge = configHero.dodge;
        float fire_range = configHero.fire_range;
        float move_speed = configHero.move_speed;
        float atk_speed = configHero.atk_speed;
        float crit_multi = configHero.crit_multi;

        // Index order is 0 hp, 1 atk, 2 def, 3 fire_range, 4 move_speed, 5 atk_speed, 6
        // crit_multi, 7 to 10 the four growths, 11 light_resist, 12 crit and 13 dodge. The second
        // array differs only by coefficients on fire_range, move_speed, atk_speed, crit_multi,
        // crit and dodge. isReally false selects it.
        result = new float[] { hp, atk,  def,fire_range,  move_speed, atk_speed, crit_multi, hp_grow, atk_grow, def_grow, light_resist_grow, light_resist, crit, dodge };
        float[] result2 = new float[] { hp, atk,  def,  fire_range * SystemDataContant.fireRangeCoefficient, move_speed * SystemDataContant.moveSpeedCoefficient, atk_speed * SystemDataContant.atkSpeedCoefficient, crit_multi * SystemDataContant.critMultiCoefficient, hp_grow, atk_grow, def_grow, light_resist_grow, light_resist, crit * SystemDataContant.critCoefficient, dodge * SystemDataContant.dodgeCoefficient };
        return isReally ? result : result2;
    }

    public float[] getHeroEquipExternAttribute(long dbId, bool isReally = true)
    {
        float[] result;
        CacheSoul myHero = herosDic[dbId];
        float hp = 0;
        float atk = 0;
        float def = 0;
        float light_resist = 0;
        float crit = 0;
        float dodge = 0;
        float fire_range = 0;
        float move_speed = 0;
        float atk_speed = 0;
        float crit_multi = 0;
        // equips is a comma-separated list of item db ids in which 0 marks an empty slot and is
        // skipped. Every non-zero id must be in itemsDic.
        if (!string.IsNullOrEmpty(myHero.equips))
        {
            string[] equipDbIds = myHero.equips.Split(',');
            Dictionary<int, int> equipGroup = new Dictionary<int, int>();
            foreach (string equipDbIdStr in equipDbIds)
            {
                long equipDbId = long.Parse(equipDbIdStr);
                if (equipDbId == 0) continue;
                CacheItem cacheEquip = itemsDic[equipDbId];
                ConfigItemVo equipConf = StaticDataPool.configItemPool.GetConfigItemVo(cacheEquip.itemId);
                Cfg_Suit_Equip suitConfigVo = StaticDataPool.configSuitEquipPool.GetStateDataVoById(equipConf.id);
                // Counts equipped pieces per suit id for the set bonus below.
                equipGroup[(int)suitConfigVo.id] = equipGroup.ContainsKey((int)suitConfigVo.id) ? equipGroup[(int)suitConfigVo.id] + 1 : 1;

                // Each piece adds its base value plus level times its per-level growth for the
                // four main stats. The other six stats are added flat.
                hp += equipConf.hp + cacheEquip.level * equipConf.hp_up_lv;
                atk += equipConf.atk + cacheEquip.level * equipConf.atk_up_lv;
                def += equipConf.def + cacheEquip.level * equipConf.def_up_lv;
                light_resist += equipConf.light_resist + cacheEquip.level * equipConf.light_resist_up_lv;
                crit += equipConf.crit;
                dodge += equipConf.dodge;
                fire_range += equipConf.fire_range;
                move_speed += equipConf.move_speed;
                atk_speed += equipConf.atk_speed;
                crit_multi += equipConf.crit_multi;
            }

            foreach (var item in equipGroup)
            {
                // A suit bonus applies once for each suit with two or more pieces, using the row
                // for that exact count. A single piece of a suit adds nothing. Example: two
                // equipped pieces in suit 7 add the single row for (7, 2).
                if (item.Value > 1)
                {
                    Cfg_Suit_Equip_Pro suitConfig = StaticDataPool.configSuitEquipProPool.GetStateDataVoById(item.Key, item.Value);
                    hp += suitConfig.hp;
                    atk += suitConfig.atk;
                    def += suitConfig.def;
                    light_resist += suitConfig.light_resist;
                    crit += suitConfig.crit;
                    dodge += suitConfig.dodge;
                    fire_range += suitConfig.fire_range;
                    move_speed += suitConfig.move_speed;
                    atk_speed += suitConfig.atk_speed;
                    crit_multi += suitConfig.crit_multi;
                }
            }
        }

        // The order here differs from getHeroAttribute: hp, atk, def, light_resist, crit, dodge,
        // fire_range, move_speed, atk_speed, crit_multi. The second array applies the coefficients
        // to the last six.
        result = new float[] { hp, atk,  def, light_resist, crit, dodge, fire_range, move_speed, atk_speed, crit_multi };
        float[] result2 = new float[] { hp, atk,  def, light_resist, crit * SystemDataContant.critCoefficient, dodge * SystemDataContant.dodgeCoefficient, fire_range * SystemDataContant.fireRangeCoefficient, move_speed * SystemDataContant.moveSpeedCoefficient, atk_speed * SystemDataContant.atkSpeedCoefficient, crit_multi * SystemDataContant.critMultiCoefficient };
        return isReally ? result : result2;
    }

    /// <summary>
    /// hp atk def light_resist
    /// </summary>
    /// <param name="dbId"></param>
    /// <param name="isReally"></param>
    /// <returns></returns>
    public float[] getHeroRefactorAttribute(long dbId, bool isReally = true)
    {
        float[] result;
        // Returns the applied refactor values followed by the prepared ones, each group in hp,
        // atk, def, light_resist order. Both arrays hold the same values, so isReally does not
        // change the result.
        CacheSoul myHero = herosDic[dbId];
        float hp = 0;
        float atk = 0;
        float def = 0;
        float light_resist = 0;
        hp += myHero.refactor_hp;
        atk += myHero.refactor_atk;
        def += myHero.refactor_def;
        light_resist += myHero.refactor_light_resist;

        float hp_prepared = 0;
        float atk_prepared = 0;
        float def_prepared = 0;
        float light_resist_prepared = 0;
        hp_prepared += myHero.refactor_hp_prepared;
        atk_prepared += myHero.refactor_atk_prepared;
        def_prepared += myHero.refactor_def_prepared;
        light_resist_prepared += myHero.refactor_light_resist_prepared;

        result = new float[] { hp, atk, def, light_resist, hp_prepared, atk_prepared, def_prepared, light_resist_prepared };
        float[] result2 = new float[] { hp, atk, def, light_resist, hp_prepared, atk_prepared, def_prepared, light_resist_prepared };
        return isReally ? result : result2;
    }

    #endregion


}
