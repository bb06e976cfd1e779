/// <summary>机娘的职业(活动副本按职业禁用)。</summary>
public enum SoulType
{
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

/// <summary>DataPool.getHeroAttribute 返回数组里各属性的位置。</summary>
public enum HeroAttributeType
{
    Hp = 0,
    Attack = 1,
    Def = 2,
    Res = 11,
}
