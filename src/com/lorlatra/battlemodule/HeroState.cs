namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 英雄状态
    /// </summary>
    public enum HeroState
    {
        /// <summary>
        /// none is 0, so a field never assigned reads as none.
        /// </summary>
        none,
        stand,  //站立
        move,   //移动
        attack, //攻击
        beAtk,  //受伤
        dead,   //死亡
        win   //胜利
    }
}
