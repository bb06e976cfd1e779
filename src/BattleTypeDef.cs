// 战斗类型在各处的叫法，值同 com.torlebex.xxjn.proto.BattleType(ReadyFightModel.battleType)。

public static class BattleTypeDef
{
    public const int CHALLENGE_TOWER = 4;
}

public static class InstanceGameType
{
    public const int EVENT = 3;
}

/// <summary>副本关卡种类。</summary>
public enum EctypeType
{
    Normal = 1,
    /// <summary>
    /// ECT_Type_Normal has the same value, 1, as Normal, so the two names compare equal.
    /// </summary>
    ECT_Type_Normal = 1,
    ECT_Type_Elite = 2,
    ECT_Type_Boss = 3,
}
