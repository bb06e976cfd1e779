/*
 * Serves the bag screen from the shared item store in DataPool and the item config pool. Each tab
 * keeps a cached selection that is filled on read with the first item of that tab while it is
 * empty, and every assignment raises a change callback with the old and new item. An item's tab
 * comes from its config type through getBagTabType, which groupByTablType uses to build tab lists;
 * the equipment filters and lookups scan the same store. Init puts the bag back on the item tab
 * and clears cached selections so they are recomputed.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;

public class PackageModel : Singleton<PackageModel>
{
    public Dictionary<long, CacheItem> resolvePack = new Dictionary<long, CacheItem>();
    public System.Action<CacheItem, CacheItem> resolvePackChangeSignal;
    public int resolveNum = 0;
    public bool isResolve = false;
    public bool isWhiteResolve = false;
    public bool isGreenResolve = false;
    public bool isBlueResolve = false;
    public bool isVioletResolve = false;

    /// <summary>
    /// Backing field for drawTabSelect; declared apart from the other selections but used the same
    /// way.
    /// </summary>
    CacheItem _drawTabSelect = null;//抽卡选中的item  文件
    public int selectCurExchangeBtnIndex = 1;//兑换选中的下标

    public CacheItem strongFossilTabSelectBySoul = null;//强化专用中，通过灵魂模块传进来的向外扩散出来的选中的道具

    private BagTabType _curBagTabType;
    public System.Action<BagTabType, BagTabType> curBagTabTypeChangeSignal;
    /// <summary>
    /// The setter raises curBagTabTypeChangeSignal with the previous and new tab on every
    /// assignment, even an unchanged value, since it does not compare them.
    /// </summary>
    public BagTabType curBagTabType
    {
        get { return _curBagTabType; }
        set
        {
            var old = _curBagTabType;
            _curBagTabType = value;
            if (curBagTabTypeChangeSignal != null)
                curBagTabTypeChangeSignal(old, _curBagTabType);
        }
    }

    CacheItem _itemTabSelect;
    public System.Action<CacheItem, CacheItem> itemTabSelectChangeSignal;
    public CacheItem itemTabSelect
    {
        get
        {
            // A null cache is refilled on read: the item tab list is sorted with
            // GameTools.ItemSortOrder and its first entry taken. An empty tab leaves it null, so
            // the lookup repeats on the next read.
            if (_itemTabSelect == null)
            {
                var list = groupByTablType(BagTabType.item);
                list.Sort(GameTools.ItemSortOrder);
                _itemTabSelect = list.Count > 0 ? list[0] : null;
            }
            return _itemTabSelect;
        }
        set
        {
            var old = _itemTabSelect;
            // Assigning null clears the choice, so the next read picks the default again; the
            // callback still fires with the old item.
            _itemTabSelect = value;
            if (itemTabSelectChangeSignal != null)
                itemTabSelectChangeSignal(old, _itemTabSelect);
        }
    }

    CacheItem _equipTabSelect;
    public System.Action<CacheItem, CacheItem> equipTabSelectChangeSignal;
    public CacheItem equipTabSelect
    {
        get
        {
            // Same lazy default as itemTabSelect, using the equip tab list, which leaves out items
            // with a nonzero ownerId, sorted by GameTools.EquipSortOrder.
            if (_equipTabSelect == null)
            {
                var list = groupByTablType(BagTabType.equip);
                list.Sort(GameTools.EquipSortOrder);
                _equipTabSelect = list.Count > 0 ? list[0] : null;
            }
            return _equipTabSelect;
        }
        set
        {
            var old = _equipTabSelect;
            _equipTabSelect = value;
            if (equipTabSelectChangeSignal != null)
                equipTabSelectChangeSignal(old, _equipTabSelect);
        }
    }

    CacheItem _fragmentSelect;
    public System.Action<CacheItem, CacheItem> fragmentSelectChangeSignal;
    public CacheItem fragmentSelect
    {
        get
        {
            if (_fragmentSelect == null)
            {
                // Fragment tab default, sorted with GameTools.FrgmentSortOrder.
                var list = groupByTablType(BagTabType.fragment);
                list.Sort(GameTools.FrgmentSortOrder);
                _fragmentSelect = list.Count > 0 ? list[0] : null;
            }
            return _fragmentSelect;
        }
        set
        {
            var old = _fragmentSelect;
            _fragmentSelect = value;
            if (fragmentSelectChangeSignal != null)
                fragmentSelectChangeSignal(old, _fragmentSelect);
        }
    }
    public System.Action<CacheItem, CacheItem> drawTabSelectChangeSignal;
    public CacheItem drawTabSelect
    {

        get
        {
            if (_drawTabSelect == null)
            {
                // Unlike the item, equip and fragment tabs, this list is not sorted, so the
                // default is the first item in the dictionary's enumeration order.
                var list = groupByTablType(BagTabType.drawPic);
                _drawTabSelect = list.Count > 0 ? list[0] : null;
            }
            return _drawTabSelect;
        }
        set
        {
            var old = _drawTabSelect;
            _drawTabSelect = value;
            if (drawTabSelectChangeSignal != null)
                drawTabSelectChangeSignal(old, _drawTabSelect);
        }
    }

    CacheItem _strongFossilTabSelect = null;
    public System.Action<CacheItem, CacheItem> strongFossilTabSelectChangeSignal;
    public CacheItem strongFossilTabSelect
    {

        get
        {
            if (_strongFossilTabSelect == null)
            {
                // Also unsorted, taken from the qianghuashi tab; strongFossilTabSelectBySoul is a
                // separate plain field with no callback.
                var list = groupByTablType(BagTabType.qianghuashi);
                _strongFossilTabSelect = list.Count > 0 ? list[0] : null;
            }
            return _strongFossilTabSelect;
        }
        set
        {
            var old = _strongFossilTabSelect;
            _strongFossilTabSelect = value;

            if (strongFossilTabSelectChangeSignal != null)
                strongFossilTabSelectChangeSignal(old, _strongFossilTabSelect);
        }
    }

    public void Init()
    {
        // Goes through the property, so curBagTabTypeChangeSignal listeners are told of the
        // switch. The selections below are reset through their fields, so no selection callbacks
        // fire.
        curBagTabType = BagTabType.item;
        _itemTabSelect = null;
        _equipTabSelect = null;
        _fragmentSelect = null;
        _drawTabSelect = null;
    }

    /// <summary>
    /// 通过itemID获得item集合
    /// </summary>
    public CacheItem GetItemByItemId(long itemID)
    {
        // The ID is cast to int for the config and stack lookups. Without a config entry, only the
        // listed special IDs are answered, each as a new CacheItem whose num is read from
        // RoleModel at call time.
        var itemVo = StaticDataPool.configItemPool.GetConfigItemVo((int)itemID);
        if (itemVo == null)
        {
            switch (itemID)
            {
                case (long)MainViewModel.SpecialID.userEnergy://体力
                    return new CacheItem() { itemId = (int)itemID, num = Singleton<RoleModel>.Instance.energy };
                case (long)MainViewModel.SpecialID.userGold://金币
                    return new CacheItem() { itemId = (int)itemID, num = Singleton<RoleModel>.Instance.gold };
                case (long)MainViewModel.SpecialID.userDiamond:
                    return new CacheItem() { itemId = (int)itemID, num = Singleton<RoleModel>.Instance.diamond };
                case (long)MainViewModel.SpecialID.userJade://姻缘点
                    return new CacheItem() { itemId = (int)itemID, num = Singleton<RoleModel>.Instance.jade };
                case (long)MainViewModel.SpecialID.userHeroPoint://斗魂积分
                    return new CacheItem() { itemId = (int)itemID, num = Singleton<RoleModel>.Instance.arenaScore };
                case (long)MainViewModel.SpecialID.gundamMetal://游戏币（金属钢）（用来购买钢弹盲盒）
                    return new CacheItem() { itemId = (int)itemID, num = Singleton<RoleModel>.Instance.gundamMetal }; 
                case (long)MainViewModel.SpecialID.fistMoney://游戏币（拳皇货币）（用来购买拳皇盲盒）
                    return new CacheItem() { itemId = (int)itemID, num = Singleton<RoleModel>.Instance.fist_money };
                case (long)MainViewModel.SpecialID.unionMoney://游戏币（圣斗士军团币）（用来购买圣斗士军团盲盒）
                    return new CacheItem() { itemId = (int)itemID, num = Singleton<RoleModel>.Instance.union_money };
            }

            // Any other ID without a config logs an error and gives null.
            Debug.LogError("严重错误!!! 没有找到存在的道具ID" + itemID);
            return null;
        }
        // Items with overlay 0 give null here. Stackable ones come from DataPool.itemsDicByItemID,
        // which gives null when it lacks the ID.
        if (itemVo.overlay == 0)
        {
            Debug.LogError("道具不可叠加");
            return null;
        }
        else
        {
            if (!DataPool.Instance.itemsDicByItemID.ContainsKey((int)itemID))
                return null;
            return DataPool.Instance.itemsDicByItemID[(int)itemID];
        }

    }

    /// <summary>
    /// 在副本中 
    /// 所有背包中 道具指定类型  
    /// 带属性  能提供的
    /// 参数：副本战场的属性
    /// </summary>
    public bool GetSameType_NoOneUseEquips(ItemType itemType, BingZhongType bingzhongType, out List<CacheItem> backs)
    {
        // Scans every item in DataPool.itemsDic and keeps those whose config type matches itemType
        // and whose comma-separated value2 lists 0 (no restriction) or bingzhongType. For example,
        // "0" matches any type and "3,5" only types 3 and 5. The return value is true exactly when
        // backs is non-empty.
        bool isFindItemsNum = false;// 是否存在所有类型的限定道具
        backs = new List<CacheItem>();

        // Every item needs a config entry, and every value2 entry must parse as an int; an empty
        // or non-numeric entry makes int.Parse throw FormatException.
        foreach (CacheItem cacheItem in DataPool.Instance.itemsDic.Values)
        {
            //拿出item信息得到装备相关配置
            ConfigItemVo itemConfig = StaticDataPool.configItemPool.GetConfigItemVo(cacheItem.itemId);
            //不满足类型要求
            if (itemConfig.type != (int)itemType)
                continue;
            //分解value2字符串，每一个物件表示允许兵种类型ID
            string[] value2 = itemConfig.value2.Split(',');
            //遍历所有能用当前装备的兵种
            foreach (string str in value2)
            {
                //如果是不受兵种限制||官方强力装备
                if (int.Parse(str) == 0 || int.Parse(str) == (int)bingzhongType)
                {
                    //气泡出现开关
                    isFindItemsNum = true;
                    //类型相同且未被装配的装备
                    backs.Add(cacheItem);
                    // Leaving at the first match adds each item at most once, even when value2
                    // holds both 0 and the type.
                    break;
                }
            }
        }
        return isFindItemsNum;
    }
    /// <summary>
    /// 在副本中 
    /// 所有背包中 道具指定类型  
    /// 带属性  能提供的
    /// 如果已装备的装备是最低级，那么始终显示小气泡提示玩家获得装备
    /// 参数：副本战场的属性
    /// </summary>
    public bool GetSameType_NoOneUseEquips_hasEquip(ItemType itemType, BingZhongType bingzhongType, int currentEquipLimitLevel, out List<CacheItem> backs)
    {
        // Same filter, result and parsing rules as GetSameType_NoOneUseEquips.
        bool isFindItemsNum = false;//是否存在所有类型的限定道具
        backs = new List<CacheItem>();

        foreach (CacheItem cacheItem in DataPool.Instance.itemsDic.Values)
        {
            //拿出item信息得到装备相关配置
            ConfigItemVo itemConfig = StaticDataPool.configItemPool.GetConfigItemVo(cacheItem.itemId);
            //不满足类型要求
            if (itemConfig.type != (int)itemType)
            {
                continue;
            }
            //分解value2字符串，每一个物件表示允许兵种类型ID
            string[] value2 = itemConfig.value2.Split(',');
            //遍历所有能用当前装备的兵种
            foreach (string str in value2)
            {
                //如果是不受兵种限制||官方强力装备
                if (int.Parse(str) == 0 || int.Parse(str) == (int)bingzhongType)
                {
                    //气泡出现开关
                    isFindItemsNum = true;
                    //类型相同且未被装配的装备
                    backs.Add(cacheItem);
                    break;
                }
            }
        }
        return isFindItemsNum;
    }

    /// <summary>
    /// 通过类型分类item
    /// </summary>
    public List<CacheItem> groupByTablType(BagTabType bagType)
    {
        var list = new List<CacheItem>();
        // The tab is found through each item's config, so every item needs a config entry; the
        // order follows dictionary enumeration.
        foreach (var itemPair in DataPool.Instance.itemsDic)
        {
            if (getBagTabType(itemPair.Value) == bagType)
            {
                // && binds tighter than ||, so items with num 0 are skipped on every tab, while
                // items with a nonzero ownerId are skipped only on the equip tab. For example, an
                // equip item with ownerId 7 and num 1 is left out of the equip list.
                if (bagType == BagTabType.equip && itemPair.Value.ownerId != 0 || itemPair.Value.num == 0)
                {
                    continue;
                }
                list.Add(itemPair.Value);
            }
        }
        return list;
    }

    /// <summary>
    /// 通过ItemType 分类item 
    /// </summary>
    public List<CacheItem> getItemsByType(ItemType itemType)
    {
        // Unlike groupByTablType, this keeps items with num 0 and items with an owner, matching on
        // config type alone.
        var list = new List<CacheItem>();
        foreach (var itemPair in DataPool.Instance.itemsDic)
        {
            if (this.getItemVo(itemPair.Value).type == (int)itemType)
                list.Add(itemPair.Value);
        }
        return list;
    }

    public CacheItem getCacheItemByItemId(int itemId)
    {
        // Linear scan that returns the first item whose config id equals itemId, or null. Unlike
        // GetItemByItemId, it neither uses itemsDicByItemID nor checks overlay.
        foreach (var itemPair in DataPool.Instance.itemsDic)
        {
            if (getItemVo(itemPair.Value).id == itemId)
                return itemPair.Value;
        }
        return null;
    }

    public ConfigItemVo getItemVo(CacheItem item)
    {
        var itemSV = StaticDataPool.configItemPool.GetConfigItemVo(item.itemId);
        return itemSV;
    }

    public ConfigItemVo getItemVo(int item)
    {
        var itemSV = StaticDataPool.configItemPool.GetConfigItemVo(item);
        return itemSV;
    }

    public BagTabType getBagTabType(CacheItem item)
    {
        var itemSV = getItemVo(item);
        // The config type is cast to ItemType; if the config lookup gives null, reading type
        // throws NullReferenceException.
        return this.getBagTabType((ItemType)itemSV.type);
    }

    public BagTabType getBagTabType(ItemType itemType)
    {

        // Six equipment types go to equip and EquipFragment to fragment. Hero fragments, ship
        // material and common draws go to drawPic, and QiangHuaShi to its own tab. Any other type
        // falls to the item tab.
        if (itemType == ItemType.Weapon || itemType == ItemType.Cloth || itemType == ItemType.Shield || itemType == ItemType.Core || itemType == ItemType.Stren_Part || itemType == ItemType.Extr_Part)
            return BagTabType.equip;
        else if (itemType == ItemType.EquipFragment)
            return BagTabType.fragment;
        else if (itemType == ItemType.HeroFragment || itemType == ItemType.ShipMaterial || itemType == ItemType.CommonDraw)
            return BagTabType.drawPic;
        else if (itemType == ItemType.QiangHuaShi)
            return BagTabType.qianghuashi;
        else
            return BagTabType.item;
    }

    public List<CacheItem> groupEquipByQuality(QualityType type, List<CacheItem> listAll = null)
    {
        var list = new List<CacheItem>();
        // Without a list, the equip tab is used, so owned items and items with num 0 are left out;
        // a list from the caller is filtered as given.
        if (listAll == null)
        {
            listAll = new List<CacheItem>();
            listAll = this.groupByTablType(BagTabType.equip);
        }
        foreach (var itemPair in listAll)
        {
            var itemSV = this.getItemVo(itemPair);
            if (itemSV.quality == (int)type)
                list.Add(itemPair);
        }
        return list;
    }
}
