/// <summary>
/// 母舰装备带来的增幅种类(配置 cfg_ship_equip 第 18 列)。
/// </summary>
public enum ShipBuffType
{
    atk_ship_power = 1,
    atk_power = 2,
    ecm = 3,
    resist_ecm = 4,
    hp_recover = 5,
}

/// <summary>
/// 母舰装备效果的种类(配置 effect1_type)：五种属性各有固定值和百分比两种，另外是战斗中和战后的效果。
/// </summary>
public enum ShipEquipBuffType
{
    /// <summary>
    /// Starts at 1 and counts up. The fixed values take the odd numbers 1 to 9 and their percent
    /// forms take the even numbers 2 to 10. OutsideShipBuff is 11, and the list runs through
    /// SHIPEQUIPBUFFTYPE_WIN_MATERIAL_UP at 16.
    /// </summary>
    AtkShipPower = 1,
    AtkShipPowerPercent,
    AtkPower,
    AtkPowerPercent,
    ECM,
    ECMPercent,
    ResistECM,
    ResistECMPercent,
    Recover,
    RecoverPercent,
    OutsideShipBuff,
    ALTER_ENERGY,
    ALTER_HP,
    SHIPEQUIPBUFFTYPE_WIN_EXP_UP,
    SHIPEQUIPBUFFTYPE_WIN_MONEY_UP,
    SHIPEQUIPBUFFTYPE_WIN_MATERIAL_UP,
}

/// <summary>
/// 增幅种类的显示名。
/// </summary>
public class ShipBuffType_Desc
{
    public string Name;

    public static ShipBuffType_Desc Get(ShipBuffType shipBuffType)
    {
        ShipBuffType_Desc desc = new ShipBuffType_Desc();
        // The language key is the member's name, for example "ecm", so renaming a member changes
        // the text that is looked up.
        desc.Name = LanguageMgr.Get(shipBuffType.ToString());
        return desc;
    }
}
