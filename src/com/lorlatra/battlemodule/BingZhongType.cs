/*
 * Gives each unit type number several names so each screen can use its own. Because names share
 * values, Enum.Parse accepts any alias, but ToString on a value may return any one of its names,
 * so compare values, not names.
 */
namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 兵种：0 为全部，1 到 6 是机娘配置里的 type。各界面用自己的叫法，同一行的名字值相同
    /// (按各界面 switch 的顺序对齐：格斗/突击/装甲/支援/射击/狙击)。
    /// </summary>
    public enum BingZhongType
    {
        ALL = 0, All = 0,
        gedou = 1, sd_Fighter = 1, FIGHTER = 1, BATTLER = 1, DOU = 1, dunBu = 1, tanke = 1, LaocaiDunshi = 1, NowRange = 1,
        tuji = 2, sd_Assaulter = 2, ASSAULTER = 2, SACRED_CURVE = 2, PAO = 2, caoNiao = 2, xiandui = 2, JianshiChike = 2, LongRange = 2,
        zhuangjia = 3, sd_Armorer = 3, ARMORER = 3, RELIA = 3, DUN = 3, nongFu = 3, qibing = 3, FashiKongzhi = 3, Tank = 3,
        zhiyuan = 4, sd_Pistoler = 4, PISTOLER = 4, INSTANT_KILL = 4, HU = 4, zhanChe = 4, bubing = 4, LingbuSheshou = 4, Doctor = 4,
        sheji = 5, sd_Shotter = 5, SHOOTER = 5, FREE_GIVE = 5, ZHUANG = 5, tuJi = 5, gongjianshou = 5, ShenxingCike = 5, Assassin = 5,
        juji = 6, sd_Sniper = 6, SNIPER = 6, ZHAO = 6, daPao = 6, fashi = 6, FashouShuatui = 6, Magician = 6,
        BZ_ZhanShen_BingZhong = 0,
        None_Type = -1,
    }
}
