/// <summary>
/// 主界面的数据。SpecialID 是代表角色货币(不是背包道具)的道具 id，和 ItemId 一一对应。
/// </summary>
public class MainViewModel
{
    /// <summary>
    /// Each member takes its number from ItemId, so userGold is 1 and userEnergy is 8; the long
    /// base lets them be cast against long item ids.
    /// </summary>
    public enum SpecialID : long
    {
        userGold = ItemId.PARTNER_ID_GOLD,
        userDiamond = ItemId.PARTNER_ID_DIAMOND,
        userJade = ItemId.PARTNER_ID_JADE,
        userHeroPoint = ItemId.PARTNER_ID_ARENASCORE,
        gundamMetal = ItemId.PARTNER_ID_GUNDAMMETAL,
        unionMoney = ItemId.PARTNER_ID_UNIONMONEY,
        fistMoney = ItemId.PARTNER_ID_DOBATTLESCOREMONEY,
        userEnergy = ItemId.PARTNER_ID_ENERGY,
    }
}
