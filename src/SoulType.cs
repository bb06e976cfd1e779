/// <summary>机娘的职业(活动副本按职业禁用)。</summary>
public enum SoulType
{
    /// <summary>
    /// No member has the value 0, so default(SoulType) matches none of them.
    /// </summary>
    ATTACK = 1,
    DEFENSE = 2,
    HELP = 3,
    MAGIC = 4,
    CURE = 5,
    TANK = 6,
    MASTER = 7,
}

/// <summary>CacheSoul.battleState 的值：在战斗中。</summary>
public enum SoulState
{
    BATTLE = 2,
}

/// <summary>DataPool.getHeroAttribute 返回数组里各属性每级成长的位置（改造前后的对比，ReformConfirmResult 读 7~10）。</summary>
public enum HeroAttributeType
{
    /// <summary>
    /// Each value is an array index, not a flag.
    /// </summary>
    Hp = 7,
    Attack = 8,
    Def = 9,
    Res = 10,
}
