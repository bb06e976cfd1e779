// ItemDrop.type 的取值在各界面里的叫法：0 道具，1 机娘，2 战舰，3 母舰装备(见 BoxItemGrid)。

public enum ITEM_TYPE
{
    /// <summary>
    /// The same ItemDrop.type numbers have several names here: 0 is also ENUM_ItemType_Item,
    /// ItemTypeState.ITEM and ItemDropType.ITEM, and 3 is also ENUM_ItemType_Equip and EQUIPMENT.
    /// </summary>
    REWARD = 0,
    SKILLITEM = 6,
    EQUIPITEM = 3,
}

public enum ENUM_ItemType
{
    ENUM_ItemType_Item = 0,
    ENUM_ItemType_Equip = 3,
}

public enum ItemTypeState
{
    ITEM = 0,
    EQUIPMENT = 3,
}

public static class ItemDropType
{
    /// <summary>
    /// Plain int constants compare with an int type field without a cast; OnlineGiftItem writes the
    /// literal 0 for this same value.
    /// </summary>
    public const int ITEM = 0;
    public const int ItemType = 0;
}

public enum RewardType
{
    SOUL = 1,
}

public enum RevenueType
{
    REVENUE_HERO = 1,
}

public enum DropType
{
    HERO = 1,
}

/// <summary>礼包里直接加体力的那一种。</summary>
public enum GiftType
{
    GIFT_TYPE_ENERGEM_VALUE = 4,
}

/// <summary>使用时还要消耗另一种道具(value1)的道具种类。</summary>
public enum PackGoodsKinds
{
    /// <summary>
    /// These three consecutive values are the only kinds named here; any other kind number is not
    /// matched by this enum.
    /// </summary>
    SKILL_STONE = 31,
    EVO_STONE = 32,
    EVO_STONE3 = 33,
}

/// <summary>建造方式，也是建造配置(cfg_manu)的 id。</summary>
public enum e_Jianzao_type
{
    GOLD_TYPE = 1,
    DIAMOND_TPYE = 2,
    EQUIP_TYPE = 3,
}

public enum IconType
{
    Gold = 1,
    Diamond = 2,
    Item = 3,
}
