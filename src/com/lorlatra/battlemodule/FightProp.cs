/*
 * Aliases the ground attack property to the ship's AtkPower value.
 */
namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 母舰对地面(机娘)的属性。
    /// </summary>
    public static class FightProp
    {
        public const ShipProp landattack = ShipProp.AtkPower;
    }
}
