namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 攻击状态的子状态：准备(普攻间隔) → 放技能。
    /// </summary>
    public enum AttackSubState
    {
        ready,
        normalAttack,
        releaseSkill,
    }
}
