namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 技能伤害的结算方式；动画事件里名字等于其中一个值的指令是技能伤害指令。
    /// </summary>
    public enum EffectTypeV2
    {
        single_hurt,    // 打当前目标
        area_hurt,      // 打一片范围
    }
}
