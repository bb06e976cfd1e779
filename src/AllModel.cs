/*
 * Holds client-side view state for the ship, hero equipment, tower, growth-fund and store screens.
 * The ShipModel singleton keeps the current selections for the ship panels. Most of its setters
 * broadcast a Messenger signal only when the value really changes, so listening views refresh once
 * per change. The build and upgrade queries return flat lists that alternate cost entries with
 * affordability flags. HeroDetailModel turns a hero's comma-separated equipment string into
 * per-slot mSoulEquipItemModel objects, each grouping spare items into EquipCellModel stacks.
 * TowerModel answers per-hero questions by parsing JSON strings keyed by hero db id.
 */
using System.Collections.Generic;
using UnityEngine;
using SimpleJSON;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Linq;
using XNet.Libs.Utility;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;

/// <summary>
/// Selection state for the ship screens, reached through Singleton&lt;ShipModel&gt;.Instance; Init
/// must run before the chain or manufacturing properties are relied on.
/// </summary>
public class ShipModel : Singleton<ShipModel>
{

    // 后备船舶界面的数据
    public PANEL_ID curDefaultPanelId;
    /// <summary>
    /// Db id of the ship shown on the default panel; curSelectShip resolves it through ShipMgr on
    /// every read instead of caching a Ship.
    /// </summary>
    private long _defaultShipDBid;


    /// <summary>
    /// The setter broadcasts only when the id differs, so assigning the same ship twice refreshes
    /// listeners once.
    /// </summary>
    public long defaultShipDBid
    {
        get { return _defaultShipDBid; }
        set
        {
            if (_defaultShipDBid != value)
            {
                _defaultShipDBid = value;
                Messenger.Broadcast(NotiConst.gameModel_ship_curSelectShip_changeSignal.ToString());
            }
        }
    }

    public Ship curSelectShip
    {
        // Looks the ship up through the singleton's defaultShipDBid each time, so it always
        // reflects the latest assignment.
        get { return Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid); }
    }
    /// <summary>
    /// Dereferences curSelectShip directly, so a ship must resolve for the current db id.
    /// </summary>
    public CfgShipVo shipMountModel { get { return curSelectShip.vo; } }



    // ---------------------------------------------
    //       装配界面数据
    // ---------------------------------------------

    public int pos;

    public ShipBuffType shipBuffType;

    public List<int> buffList;

    private int _zhuangPei_shipId;

    /// <summary>
    /// Config ship id selected on the assembly screen; Init seeds it with the first ship config,
    /// and the setter broadcasts only on a real change.
    /// </summary>
    public int zhuangPei_shipId
    {
        get { return _zhuangPei_shipId; }
        set
        {
            if (_zhuangPei_shipId != value)
            {
                _zhuangPei_shipId = value;
                Messenger.Broadcast(NotiConst.gameModel_ship_zhuangpei_curSelectShip_changeSignal.ToString());
            }
        }
    }
    /// <summary>
    /// Reset to 0 by Init and by ClearCurZhuangPeiToMuJianShipId.
    /// </summary>
    public int curZhuangPeiToMuJianShipId;


    public int _zhaungPei_xuanzePos;

    /// <summary>
    /// Unlike the neighbouring setters, this fires the callback on every assignment, even when the
    /// position is unchanged; writing the public backing field directly skips the callback.
    /// </summary>
    public int zhaungPei_xuanzePos
    {
        get { return _zhaungPei_xuanzePos; }
        set
        {
            _zhaungPei_xuanzePos = value;
            if (zhaungBeiPosChangeSignal != null)
                zhaungBeiPosChangeSignal();
        }
    }
    /// <summary>
    /// Single callback slot, checked for null before each call.
    /// </summary>
    public System.Action zhaungBeiPosChangeSignal;




    public long _zhuangPei_shipEquipDbid;

    /// <summary>
    /// Broadcasts only when the equipment db id changes.
    /// </summary>
    public long zhuangPei_shipEquipDbid
    {
        get { return this._zhuangPei_shipEquipDbid; }
        set
        {
            if (this._zhuangPei_shipEquipDbid != value)
            {
                this._zhuangPei_shipEquipDbid = value;
                Messenger.Broadcast(NotiConst.gameModel_ship_zhuangpei_curSelectShipEquipId_chagneSignal.ToString());
            }
        }
    }






    //---------------------------------------------------------------------
    //	制造界面数据。
    //--------------------------------------------------------------------
    private ShipEquipType _curZhiZaoShowEquipType;

    /// <summary>
    /// Changing the type also selects the first equipment config whose use_type matches, in the
    /// order the pool's Values enumerate; that assignment broadcasts the id signal before this
    /// setter broadcasts the type signal. First throws InvalidOperationException when no config
    /// matches.
    /// </summary>
    public ShipEquipType curZhiZaoShowEquipType
    {
        set
        {
            if (value != _curZhiZaoShowEquipType)
            {
                _curZhiZaoShowEquipType = value;

                CfgShipEquipVo vo = StaticDataPool.configShipEquipPool._datapool.Values
                    .Where(t => t.use_type == (int)_curZhiZaoShowEquipType)
                    .First();
                this.curZhiZaoSelectShipEquipId = vo.id;

                Messenger.Broadcast(NotiConst.gameModel_ship_zhizao_curSelectShipEquipTypeChange_signal.ToString());
            }
        }
        get { return this._curZhiZaoShowEquipType; }
    }




    public ShipEquipTwoTitleType _curZhiZaoShowEquipTwoTitleType;
    /// <summary>
    /// Same pattern as the type property, but matches configs on their type field and broadcasts
    /// the two-title signal last.
    /// </summary>
    public ShipEquipTwoTitleType curZhiZaoShowEquipTwoTitleType
    {
        set
        {
            if (value != _curZhiZaoShowEquipTwoTitleType)
            {
                _curZhiZaoShowEquipTwoTitleType = value;

                CfgShipEquipVo vo = StaticDataPool.configShipEquipPool._datapool.Values
                    .Where(t => t.type == (int)_curZhiZaoShowEquipTwoTitleType)
                    .First();
                this.curZhiZaoSelectShipEquipId = vo.id;

                Messenger.Broadcast(NotiConst.gameModel_ship_zhizao_curSelectShipEquipTwoTitleTypeChange_signal.ToString());
            }
        }
        get
        {
            return _curZhiZaoShowEquipTwoTitleType;
        }
    }

    private int _curZhiZaoSelectShipEquipId;
    /// <summary>
    /// Broadcasts only when the selected equipment id actually changes.
    /// </summary>
    public int curZhiZaoSelectShipEquipId
    {
        set
        {
            if (value != _curZhiZaoSelectShipEquipId)
            {
                _curZhiZaoSelectShipEquipId = value;
                Messenger.Broadcast(NotiConst.gameModel_ship_zhizao_curSelectShipEquipIdChange_signal.ToString());
            }
        }
        get
        {
            return _curZhiZaoSelectShipEquipId;
        }
    }


    /// <summary>
    /// Position within the synthesis chain that the view currently shows.
    /// </summary>
    int _curHeChengChoseIndex;
    /// <summary>
    /// Records which action last changed the synthesis chain.
    /// </summary>
    public enum ChainAddCause
    {
        init,
        clickSubEquip,
        drag_then_click,
    }

    public ChainAddCause addCause;
    List<int> heChengShipEquipChian;
    /// <summary>
    /// Hands out the live list; it is null after Init until InitHeChengEquipChain creates it.
    /// </summary>
    public List<int> HeChengEquipChian
    {
        get { return heChengShipEquipChian; }
    }

    public int curHeChengChoseIndex
    {
        set
        {
            if (_curHeChengChoseIndex != value)
            {
                _curHeChengChoseIndex = value;
                Messenger.Broadcast(NotiConst.gameModel_ship_zhizao_curHeChengIndexChange_signal.ToString());
            }
        }
        get { return _curHeChengChoseIndex; }
    }

    /// <summary>
    /// Indexes the chain with the current position, so the chain must exist and the index must be
    /// inside it.
    /// </summary>
    public int curChoseHeChengEquipId
    {
        get { return heChengShipEquipChian[_curHeChengChoseIndex]; }
    }


    /// <summary>
    /// Starts a fresh chain holding only the current manufacturing selection; setting the index to
    /// 0 goes through the setter, which broadcasts only if the index was not already 0.
    /// </summary>
    public void InitHeChengEquipChain()
    {
        addCause = ChainAddCause.init;
        heChengShipEquipChian = new List<int>();
        heChengShipEquipChian.Add(Singleton<ShipModel>.Instance.curZhiZaoSelectShipEquipId);
        curHeChengChoseIndex = 0;
    }

    /// <summary>
    /// Appends the id and advances the index so the selection lands on the new last entry; the
    /// chain must already be initialized. The cause recorded is clickSubEquip.
    /// </summary>
    public void AddHeChengEquipChian(ChainAddCause cause, int shipEquipId)
    {
        addCause = ChainAddCause.clickSubEquip;
        heChengShipEquipChian.Add(shipEquipId);
        curHeChengChoseIndex++;
        Messenger.Broadcast(NotiConst.gameMode_ship_hecheng_equipchian_changeSignal.ToString());
    }

    // 制作界面拖动了上面的折线图产生了合成线路。
    public void DragClickHeChengPanel(int choseIndex)
    {
        addCause = ChainAddCause.drag_then_click;
        // j is the number of entries after choseIndex. Example: 5 entries and choseIndex 2 give j
        // = 2, so the last two are removed and indices 0..2 remain. If choseIndex is the last
        // index or beyond, j <= 0 and nothing is removed.
        int j = heChengShipEquipChian.Count - 1 - choseIndex;
        for (int i = 0; i < j; i++)
        {
            heChengShipEquipChian.RemoveAt(heChengShipEquipChian.Count - 1);
        }
        this.curHeChengChoseIndex = choseIndex;
        Messenger.Broadcast(NotiConst.gameMode_ship_hecheng_equipchian_changeSignal.ToString());
    }



    /// <summary>
    /// True when the equipment config lists no component equipment, meaning it cannot be built from
    /// other equipment.
    /// </summary>
    public bool isLevl1Equip(int shipEquipId)
    {
        CfgShipEquipVo vo = StaticDataPool.configShipEquipPool._datapool[shipEquipId];
        if (vo.comEquips.Count > 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Requires enough gold, a non-empty component list, and for each component at least comp.num
    /// held in the package. Example: a component needing 3 when the package returns 2 entries makes
    /// the result false.
    /// </summary>
    public bool CanHeCheng(int shipEquipId)
    {
        CfgShipEquipVo vo = StaticDataPool.configShipEquipPool._datapool[shipEquipId];
        if (Singleton<DataPool>.Instance.roleInfo.gold < vo.gold)
            return false;
        var comps = vo.comEquips;
        if (comps.Count == 0)
            return false;

        for (int i = 0; i < comps.Count; i++)
        {
            var comp = comps[i];
            int has = Singleton<ShipEquipPackage>.Instance.getCountByShipEquipId(comp.id).Count;
            if (has < comp.num)
                return false;
        }
        return true;
    }
    //---------------------------------------------------------------------
    //	初始工作
    //--------------------------------------------------------------------
    public void Init()
    {

        // Needs ShipMgr to hold a ship at index 0 and the ship config pool to be non-empty.
        this.curDefaultPanelId = PANEL_ID.MainScene_mCurMotherShipPanel;
        defaultShipDBid = Singleton<ShipMgr>.Instance.GetByIndex(0).dbId;

        CfgShipVo vo1 = StaticDataPool.configShipPool._datapool.First();
        this.zhuangPei_shipId = vo1.id;

        curZhuangPeiToMuJianShipId = 0;

        // Writes the backing fields directly so no signals fire during Init, then picks the first
        // matching equipment id by hand, which mirrors what the type setter would do.
        _curZhiZaoShowEquipType = ShipEquipType.highPower;
        _curZhiZaoShowEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab1;
        _curZhiZaoSelectShipEquipId = StaticDataPool.configShipEquipPool._datapool.Values
            .Where(t => t.use_type == (int)_curZhiZaoShowEquipType)
            .First()
            .id;

        // Clears the synthesis chain; InitHeChengEquipChain must run before any chain method or
        // curChoseHeChengEquipId.
        heChengShipEquipChian = null;
    }

    public void ClearCurZhuangPeiToMuJianShipId()
    {
        curZhuangPeiToMuJianShipId = 0;
    }


    /// <summary>
    /// 建造是否达到解锁的要求
    /// </summary>
    public bool IsLockBuild(int shipId)
    {
        // Reads the flags at odd indices 1, 3, 5 and 7, which hold the affordability booleans
        // built by ReturnRequireBuild_Or_UpdateItems; any false flag means the ship is locked. The
        // requirement row used is level 1.
        List<object[]> back = GetUnLockItems(shipId);
        for (int i = 1; i < back.Count; i = i + 2)
        {
            if (!(bool)back[i][0])
                return true;
        }
        return false;
    }

    /// <summary>
    /// 解锁消耗情况
    /// </summary>
    public List<object[]> GetUnLockItems(int shipId)
    {
        return ReturnRequireBuild_Or_UpdateItems(shipId, 1);
    }

    /// <summary>
    /// 升级是否达到解锁的要求
    /// </summary>
    public bool IsLockUpdate(int shipId, int curlevel)
    {
        // Same check as IsLockBuild, but against the requirements returned by GetUpdateItems for
        // the next level.
        List<object[]> back = GetUpdateItems(shipId, curlevel);
        for (int i = 1; i < back.Count; i = i + 2)
        {
            if (!(bool)back[i][0])
                return true;
        }
        return false;
    }

    /// <summary>
    /// 传入当前等级，获取升级或建造所需道具
    /// </summary>
    public List<object[]> GetUpdateItems(int shipId, int level)
    {
        // At the maximum ship level there is no next row, so the current level's requirements are
        // returned. Example with a maximum of 10: level 10 reads row 10, and level 4 reads row 5.
        if (level == SystemDataContant.curMaxShipLevel)
        {
            return ReturnRequireBuild_Or_UpdateItems(shipId, level);
        }
        return ReturnRequireBuild_Or_UpdateItems(shipId, level + 1);
    }

    /// <summary>
    /// 传入等级返回升级或建造所需道具
    /// </summary>
    public List<object[]> ReturnRequireBuild_Or_UpdateItems(int shipId, int level)
    {
        // Builds eight entries in fixed order: gold, diamond, then the three item slots. Even
        // indices hold the cost, either a type plus an amount or a type plus an ItemDrop, and the
        // following odd index holds whether the player can pay it.
        CfgShipLevelupVo vo = StaticDataPool.configShipUpdatePool._dataPool.Find(t => t.ship_id == shipId && t.level == level);
        List<object[]> dataList = new List<object[]>();
        dataList.Add(new object[] { BoxRewardType.gold, vo.gold });
        dataList.Add(new object[] { Singleton<DataPool>.Instance.roleInfo.gold >= vo.gold });
        dataList.Add(new object[] { BoxRewardType.diamond, vo.diamond });
        dataList.Add(new object[] { Singleton<DataPool>.Instance.roleInfo.diamond >= vo.diamond });

        dataList.Add(new object[] { BoxRewardType.item, new ItemDrop() { type = 0, itemId = vo.item_id1, num = vo.item_num1 } });
        // An item id of 0 means the slot is unused and counts as met; otherwise only the num of
        // the first entry returned by getItemsById is compared with the requirement.
        dataList.Add(new object[] { (vo.item_id1 == 0) || (((Singleton<DataPool>.Instance.getItemsById(vo.item_id1).Count > 0) && Singleton<DataPool>.Instance.getItemsById(vo.item_id1)[0].num >= vo.item_num1)) });

        dataList.Add(new object[] { BoxRewardType.item, new ItemDrop() { type = 0, itemId = vo.item_id2, num = vo.item_num2 } });
        dataList.Add(new object[] { (vo.item_id2 == 0) || (((Singleton<DataPool>.Instance.getItemsById(vo.item_id2).Count > 0) && Singleton<DataPool>.Instance.getItemsById(vo.item_id2)[0].num >= vo.item_num2)) });

        dataList.Add(new object[] { BoxRewardType.item, new ItemDrop() { type = 0, itemId = vo.item_id3, num = vo.item_num3 } });
        dataList.Add(new object[] { (vo.item_id3 == 0) || (((Singleton<DataPool>.Instance.getItemsById(vo.item_id3).Count > 0) && Singleton<DataPool>.Instance.getItemsById(vo.item_id3)[0].num >= vo.item_num3)) });

        return dataList;
    }
    /// <summary>
    /// 是否记录出征时间 — flag read by the expedition flow.
    /// </summary>
    public bool isExpedition = false;//是否记录出征时间
}

/// <summary>
/// Bindable hero-list entry: exposes hero type, name, state, level and stars as named properties,
/// alongside the raw config and the cached soul.
/// </summary>
public class SoulModel : PropertyMgr
{
    public enum EquipState
    {
        NOHASEQUIP,
        HASEQUIP_LEVELNOTGET,
        HASEQUIP_ALREADYINSTALL,
        HASFREEEQUIP
    }

    public enum State
    {
        //武将未拥有，未开启获取
        notHas_notBuild,
        //英雄未拥有，开启获取
        notHas_canBuild,
        //英雄已拥有		
        has,
        //限时:在限时日内获取的武将
        xianshi,
        //常驻:永久开启获取的武将
        changzhu,
        //到期未开放
        noopen
    }




    public CacheSoul cacheSoul;

    public ConfigHeroVo heroVo;

    public SoulListType mType = SoulListType.NORMAL;

    /// <summary>
    /// The state is stored as its enum name string under "state", and bingZhongType is stored as
    /// the name of heroVo.type cast to BingZhongType.
    /// </summary>
    public SoulModel(ConfigHeroVo heroVo, CacheSoul cacheSoul, State state, SoulListType type = SoulListType.NORMAL)
    {
        AddProp<String>("bingZhongType", ((BingZhongType)heroVo.type).ToString());
        AddProp<String>("heroName", heroVo.name);
        this.cacheSoul = cacheSoul;
        this.heroVo = heroVo;
        mType = type;
        AddProp<String>("state", state.ToString());
        // An owned hero shows its level and uses quality as the star count. An unowned hero gets
        // empty strings and 0 stars, and only this branch registers "strenghLv".
        if (cacheSoul != null)
        {
            AddProp<String>("heroLv", string.Concat(cacheSoul.level));
            AddProp<ObscuredInt>("starNum", cacheSoul.quality);
        }
        else
        {
            AddProp<String>("heroLv", string.Empty);
            AddProp<String>("strenghLv", string.Empty);
            AddProp<ObscuredInt>("starNum", 0);
        }
    }

    public bool canJinJie
    {
        get
        {
            // Always reports false.
            return false;
        }
    }
    public bool canGaiZo
    {
        get
        {
            // Asks DataPool with cacheSoul.id, so it needs a cached soul and applies only to owned
            // heroes.
            return Singleton<DataPool>.Instance.canGaiZao(cacheSoul.id) == DataPool.GaiZaoJudgeResult.can;
        }
    }

}

/// <summary>
/// Detail view of one owned hero: one equipment model per slot plus the currently selected slot.
/// </summary>
public class HeroDetailModel : IModel
{
    public CacheSoul soul;
    public ConfigHeroVo heroVo;
    public mSoulEquipItemModel[] equipDetails;
    public int ask_skill_index;


    mSoulEquipItemModel _curSelectItemModel;
    /// <summary>
    /// The setter notifies with the old and new slot on every assignment, even when both are the
    /// same.
    /// </summary>
    public mSoulEquipItemModel curSelectItemModel
    {
        set
        {
            var old = _curSelectItemModel;
            _curSelectItemModel = value;
            if (curSelectItemModelChangeSignal != null)
                curSelectItemModelChangeSignal(old, _curSelectItemModel);
        }
        get
        {
            return _curSelectItemModel;
        }
    }


    public System.Action<mSoulEquipItemModel, mSoulEquipItemModel> curSelectItemModelChangeSignal;

    /// <summary>
    /// soul.equips is a comma-separated list of item db ids, one per slot in order, with 0 meaning
    /// an empty slot. Slot pos is matched to ItemType pos + 1 when searching for spare items, and
    /// the array has room for six slots.
    /// </summary>
    public HeroDetailModel(CacheSoul cacheSoul)
    {
        soul = cacheSoul;
        heroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(soul.soulId);
        equipDetails = new mSoulEquipItemModel[6];
        string[] eqps = soul.equips.Split(',');

        int pos = 0;
        foreach (string dbIdStr in eqps)
        {
            // long.Parse throws FormatException on an entry that is not a number.
            long dbId = long.Parse(dbIdStr);
            bool hasEquip = (dbId != 0) ? true : false;
            CacheItem item = null;
            List<CacheItem> backItems = null;
            bool hasBack = false;
            if (hasEquip)
            {
                // An equipped item is fetched by db id from DataPool.itemsDic, and its config
                // value1 is passed to the equipped variant of the spare-item search.
                item = Singleton<DataPool>.Instance.itemsDic[dbId];
                ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(item.itemId);
                hasBack = Singleton<PackageModel>.Instance.GetSameType_NoOneUseEquips_hasEquip((ItemType)(pos + 1),
                    (BingZhongType)heroVo.type, itemVo.value1, out backItems);
            }
            else
            {
                hasBack = Singleton<PackageModel>.Instance.GetSameType_NoOneUseEquips((ItemType)(pos + 1),
                       (BingZhongType)heroVo.type, out backItems);
            }
            equipDetails[pos] = new mSoulEquipItemModel(cacheSoul, pos, hasEquip, hasBack, item, backItems);
            pos++;
        }

        // Assigns the backing field so construction fires no change signal before SetInitCurTab
        // picks a slot.
        this._curSelectItemModel = null;
        this.SetInitCurTab();
    }

    /// <summary>
    /// Selects the first slot that has equipment; failing that, the first slot with spare items;
    /// otherwise the selection is left as it was. It writes the field directly, so no signal fires.
    /// </summary>
    public void SetInitCurTab()
    {
        foreach (mSoulEquipItemModel model in equipDetails)
        {
            if (model.hasEquip)
            {
                this._curSelectItemModel = model;
                return;
            }
        }
        foreach (mSoulEquipItemModel model in equipDetails)
        {
            if (model.hasBack)
            {
                this._curSelectItemModel = model;
                break;
            }
        }
    }

}

/// <summary>
/// 可替换model
/// </summary>
public class mSoulEquipItemModel : PropertyMgr
{
    /// <summary>
    /// Hero that owns this slot; pos is the slot index.
    /// </summary>
    public CacheSoul curSoul;
    public int pos;
    public CacheItem item;
    public List<EquipCellModel> curBackItems;


    /// <summary>
    /// Reads and writes the "hasEquip" property registered in the constructor; hasBack and isSelect
    /// follow the same pattern.
    /// </summary>
    public bool hasEquip
    {
        get
        {
            return GetProp<Boolean>("hasEquip").Value;
        }
        set
        {
            GetProp<Boolean>("hasEquip").Value = value;
        }
    }


    public bool hasBack
    {
        get
        {
            return GetProp<Boolean>("hasBack").Value;
        }
        set
        {
            GetProp<Boolean>("hasBack").Value = value;
        }
    }


    public bool isSelect
    {
        get
        {
            return GetProp<bool>("isSelect").Value;
        }
        set
        {
            GetProp<bool>("isSelect").Value = value;
        }
    }


    EquipCellModel _curSelectBackItem;
    /// <summary>
    /// On a change, the old cell is deselected and the new one selected before the callback
    /// receives both, so at most one cell in this slot shows as selected.
    /// </summary>
    public EquipCellModel curSelectBackItem
    {
        set
        {
            EquipCellModel oldModel = _curSelectBackItem;
            if (oldModel != value)
            {
                if (oldModel != null)
                    oldModel.isSelect = false;
                _curSelectBackItem = value;
                _curSelectBackItem.isSelect = true;
                if (curSelectBackItemChangeSignal != null)
                    curSelectBackItemChangeSignal(oldModel, _curSelectBackItem);
            }
        }
        get
        {
            return _curSelectBackItem;
        }
    }

    public System.Action<EquipCellModel, EquipCellModel> curSelectBackItemChangeSignal;

    /// <summary>
    /// Registers all bound properties first, then builds the spare-item stacks, then the icon and
    /// level properties for the equipped item or a placeholder.
    /// </summary>
    public mSoulEquipItemModel(CacheSoul curSoul, int pos, bool hasEquip, bool hasBack, CacheItem item, List<CacheItem> backItems)
    {
        _curSelectBackItem = null;

        this.curSoul = curSoul;
        this.pos = pos;
        AddProp<bool>("hasEquip", hasEquip);
        AddProp<bool>("hasBack", hasBack);
        AddProp<bool>("isSelect", false);
        this.item = item;
        this.curBackItems = new List<EquipCellModel>();

        if (hasBack)
        {
            // 先根据道具 id 把所有的升级状态的装备分开。
            // 然后再把具体等级的数据分别合并。
            var group1 = from t in backItems
                         group t by t.itemId;// 把所有不同的装备按道具id分开
            // Spare items are grouped by itemId, then level, then ownerId, and each innermost
            // group becomes one EquipCellModel stack. Example: items (id 5, lv 2, owner 0), (5, 2,
            // 0) and (5, 3, 0) become two cells, one holding two items and one holding one.
            foreach (var item1 in group1)
            {
                var list1 = item1.ToList();
                var group2 = from t in list1
                             group t by t.level;// 把相同道具 id 按照级别分开
                foreach (var item2 in group2)
                {
                    var list2 = item2.ToList();
                    IEnumerable<IGrouping<Int64, CacheItem>> exs = from t in list2
                                                                   group t by t.ownerId;
                    foreach (IGrouping<Int64, CacheItem> item3 in exs)
                    {
                        curBackItems.Add(new EquipCellModel(item3.ToList(), false, false));
                    }
                }
            }
            // Orders the stacks with compare: higher quality first, then higher level.
            curBackItems.Sort(compare);
        }

        if (hasEquip)
        {
            AddProp<ObscuredInt>("lvNum", this.item.level);
            // A level of 0 shows as empty text.
            AddProp<string>("lv", ((this.item.level > 0) ? ("" + this.item.level + "") : ""));
            AddProp<ObscuredInt>("icon", item.itemId);
            ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(item.itemId);
            AddProp<string>("iconQuality", string.Concat(itemVo.quality));
        }
        else
        {
            AddProp<ObscuredInt>("lvNum", 0);
            AddProp<string>("lv", null);
            // An empty slot shows the fixed icon id 1301 with quality "1".
            AddProp<ObscuredInt>("icon", 1301);
            AddProp<string>("iconQuality", "1");
        }
    }


    /// <summary>
    /// Descending order. Example: quality 3 against 2 returns -1, so the quality-3 cell comes
    /// first. With equal quality, levels 1 and 4 return 1, so the level-4 cell moves ahead.
    /// </summary>
    public int compare(EquipCellModel model1, EquipCellModel model2)
    {
        ConfigItemVo itemVo1 = StaticDataPool.configItemPool.GetConfigItemVo(model1.item.itemId);
        ConfigItemVo itemVo2 = StaticDataPool.configItemPool.GetConfigItemVo(model2.item.itemId);

        if (itemVo1.quality < itemVo2.quality)
        {
            return 1;
        }
        else if (itemVo1.quality == itemVo2.quality)
        {

            if (model1.item.level < model2.item.level)
            {
                return 1;
            }
            else if (model1.item.level == model2.item.level)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        else
        {
            return -1;
        }
    }

}

/// <summary>
/// One stack of identical spare items; the first item represents the whole stack.
/// </summary>
public class EquipCellModel : PropertyMgr
{
    public List<CacheItem> model;
    
    public CacheItem item{

        get {
			// The error is logged, but model[0] is still read, so a null or empty list throws
			// after the log.
			if (this.model == null || this.model.Count == 0) Debug.LogError("this.model == null || this.model.Count == 0 !");
            return model[0];
        }
    }
    public EquipCellModel(List<CacheItem> model, bool isEquip, bool isSelect)
    {
        this.model = model;
        AddProp<ObscuredInt>("icon", item.itemId);
        ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(item.itemId);
        AddProp<string>("iconQuality", string.Concat(itemVo.quality));
        AddProp<ObscuredInt>("lvNum", item.level);
        AddProp<string>("lv", (item.level > 0) ? item.level.ToString() : "");
        // Equipped cells show text code 8175; other cells show code 8176 formatted with the stack
        // size.
        AddProp<string>("num", (isEquip ? GameTools.GetErrCodeText(8175) : (GameTools.GetErrCodeText(8176, this.model.Count.ToString()))));
        AddProp<bool>("isSelect", isSelect);

    }
    public bool isSelect
    {
        get
        {
            return GetProp<bool>("isSelect").Value;
        }
        set
        {
            GetProp<bool>("isSelect").Value = value;
        }
    }
}

public class TaskModel
{
    public int type;
    public List<taskVo> task;
}

public class taskVo
{
    public int type;
    public TaskUnit taskUnit;
}

/// <summary>
/// State of one tower floor; id links it to its config row and to the role's tower list.
/// </summary>
[Serializable]
public class TowerNodeModel
{
    public int id;
    public bool isInProgress;//如果这个节点要执行的类似引导，那么不处理
    public string enemyBattled;//英雄和当前生命值的关系

    public enum CurState
    {
        islock,
        isUnlock_NoPass,
        isUnlock_Pass,
        isUnlock_Pass_NoOpenBox,
        isUnlock_Pass_OpenBox_NoEvent,
        isUnlock_Pass_OpenBox_HasEvent,
        /// <summary>
        /// These aliases share values with the states they name, so isNotOpen equals islock and
        /// isUnlock_Pass_Box equals isUnlock_Pass_NoOpenBox, and comparisons or switches cannot
        /// tell them apart.
        /// </summary>
        isNotOpen = islock, isUnlock_Pass_Box = isUnlock_Pass_NoOpenBox
    }

    public CurState curState;
    public int[] eventId;//为null就是没奖励事件



    public CfgNtowerVo vo
    {
        get
        {
           // Linear search on each read; it returns null when no config has this id.
           return StaticDataPool.cfgTowerVoDataPool.configs.Find(t=>t.id==id);
        }
    }

    public ArenaUnit arenaUnit
    {
        get
        {
            // Node ids are 1-based, so id 1 reads index 0 of roleInfo.tower.
            return Singleton<DataPool>.Instance.roleInfo.tower[id-1];
        }

    }
}

public class TowerModel : Singleton<TowerModel>
{

    public enum Cur_Difficulty
    {
        /// <summary>
        /// difficult is an alias with the same value as nightmare.
        /// </summary>
        simple,nightmare, difficult = nightmare
    }

    public int leftResetNum;
    public Cur_Difficulty cur_Difficulty;

    public string diff_Name
    {
        get {
            // Because difficult equals nightmare, it also gets text 8076; any other value returns
            // an empty string.
            switch (cur_Difficulty)
            {
                case Cur_Difficulty.simple:
                    return GameTools.GetErrCodeText(8075);
                case Cur_Difficulty.nightmare:
                    return GameTools.GetErrCodeText(8076);
            }
            return "";
        }
    }

    public List<TowerNodeModel> nodes = new List<TowerNodeModel>();

    public bool canReset
    {
        get { return leftResetNum > 0; }
    }

    public bool canResetDiff;

    // 当前我要打的关卡 id 来自服务器 -1 是表示这个字段没有初始化
    public int fight_tower_id = -1;

    // 当前玩家参与的关卡 battled:{"dbid":unitVo}
    public string battled;

    // 插入伴生信息 {"dbid":intValue}
    public string downPropertyValue;

    public int cheerNum;

    /// <summary>
    /// Nothing to prepare; the fields are filled elsewhere.
    /// </summary>
    public void Init(){}



    /// <summary>
    /// Parses the battled JSON on every call.
    /// </summary>
    public bool isJoinTower(long dbId)
    {
        // Checks whether the dbId is present as a key in the JSON object.
        var json = SimpleJSON.JSONNode.Parse(battled).AsObject;
        // With SimpleJSON's node equality, a missing key compares equal to null, so only heroes
        // present in battled count as joined.
        return json[dbId.ToString()] != null;
    }



    public bool isJoinTower_ThenDead(long dbId)
    {
        var jpn = SimpleJSON.JSONNode.Parse(battled);
        var json = jpn.AsObject;
        // A value of 0 or less counts as dead; the lookup does not first check that the hero
        // joined.
        if (json[dbId.ToString()].AsInt <= 0)
            return true;
        return false;
    }

    public float tower_getCurHpFromJson(long dbId)
    {
        // A joined hero uses the HP stored in battled. Any other hero gets full HP: element 0 of
        // the base attributes plus element 0 of the equipment extra attributes.
        if (isJoinTower(dbId))
        {
            var jpn = SimpleJSON.JSONNode.Parse(battled);
            var json = jpn.AsObject;
            return json[dbId.ToString()].AsInt;
        }
        else
        {
            var hpTotal = (float)Singleton<DataPool>.Instance.getHeroAttribute(dbId, true)[0]
                    + (float)Singleton<DataPool>.Instance.getHeroEquipExternAttribute(dbId, true)[0];
            return hpTotal;
        }
    }

    public int downValue(long dbId)
    {
        // Parses downPropertyValue on each call and returns the integer stored under the hero's db
        // id.
        var jpn = SimpleJSON.JSONNode.Parse(downPropertyValue);
        var json = jpn.AsObject;
        return json[dbId.ToString()].AsInt;
    }
}

public class GrowFunModel
{
    public bool canBuy;
    public CfgGrowFundVo funVo;
    public Action<GrowFunModel> updateSignal;
    public void Update()
    {
        // Buying is allowed once the role's VIP level reaches the fund's required level; listeners
        // are told after every recheck, whether or not canBuy changed.
        canBuy = Singleton<RoleModel>.Instance.vipLv >= funVo.vip_lv;
        if (updateSignal != null)
            updateSignal(this);
    }
}

public class StoreModel
{
    public ShopType type;
    public int cost;
    public float leftFreshNum; // 客户端判断是否还能免费刷新的剩余次数
    public int refreshNum;    //需要刷新的次数
    public List<StoreVo> items;
    public StoreVo curBuyItem;
}
public class StoreVo
{
    public ShopType type;
    public int id;
    public ConfigItemVo itemVo;
    public int index;
    public int price;
    public MoneyType moneyType;
    public int perNum;
    public int leftNum;
    public bool isHalfPrice = false;
    public int unLockLevel = 0;
    public int guildLevel = 0;
}
