/*
 * Serializable so Unity can store these entries inside StaticBulletDataPool's bullets list.
 */
namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 一种子弹：needExplosion 的子弹打中时有爆炸特效。
    /// </summary>
    [System.Serializable]
    public class StaticBulletVo
    {
        public int id;
        public bool needExplosion;
    }
}
