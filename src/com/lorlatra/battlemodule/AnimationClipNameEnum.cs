/*
 * Names animation clips. Members such as idle and Idle differ only in case, and they stay separate
 * values with separate names.
 */
namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 动画片段名：ToString() 就是 Spine 里的动画名。
    /// </summary>
    public enum AnimationClipNameEnum
    {
        idle, Idle, stand, Stand, daiJi_idle,
        move, run, Walk, zouLu_move, Draging,
        Attack, ack_1, normalAttack, Skill,
        Born, Die, siWang, vectory,
        BossRun, BossWait,
    }
}
