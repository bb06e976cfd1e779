/// <summary>Spine/粒子用的渲染层(sortingLayerName 就是枚举名)。</summary>
public enum SortingLayerName
{
    UI,
    LiHuiSoulPanel,
    MORRA,
    MORRA_PK,
    PlaneEffect,
}

public enum Layers
{
    Particle,
}

/// <summary>报给平台 SDK 的角色数据事件。</summary>
public enum SubmitExtendDataType
{
    ROLE_LEVEL_UP,
    LevelUp,
    Rename,
}

/// <summary>直购礼包的充值种类。</summary>
public static class DirRecharge
{
    /// <summary>
    /// The cast to int lets the constant be compared with plain int recharge types, and it keeps
    /// the value of PAY_TYPE.STAGE_ACTIVITY.
    /// </summary>
    public const int UpgradeGift = (int)PAY_TYPE.STAGE_ACTIVITY;
}
