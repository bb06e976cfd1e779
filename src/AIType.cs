/// <summary>
/// 机娘的索敌方式(cfg_soul 的 ai_Type 列)。
/// </summary>
public enum AIType
{
    SINGLE_NEAREST = 0,     // 找最近的一个敌人
    MeleeAI = 1,            // 近战：冲到敌人身边
}
