/// <summary>
/// 运行平台(决定登录和支付走哪条路)。访客登录是 PLATFORMTYPE.PLATFORM_GUEST。
/// </summary>
public enum PLATFORM_TYPE
{
    NONE = 0,
    TEST = 1,
    IOS = 2,
    obdavel = 3,
}

public static class PLATFORMTYPE
{
    /// <summary>访客包：用账号密码在游戏自己的账号服登录，不经平台 SDK。</summary>
    public const int PLATFORM_GUEST = 4;
}

/// <summary>
/// 充值的种类。
/// </summary>
public enum PAY_TYPE
{
    /// <summary>
    /// The first member is 0, so a PayInfo whose type is never set counts as NORMAL.
    /// </summary>
    NORMAL,
    PAY_TYPE_GOLD,
    PAY_TYPE_LONGCARD,
    VIP_STORE,
    GROW_FUND,
    JIANG_PAI,
    PAYMENTACT,
    STAGE_ACTIVITY,
}

/// <summary>
/// 交给平台 SDK 的一笔充值：买什么、多少钱、谁买，以及各商店的商品 id。
/// </summary>
public class PayInfo
{
    public PAY_TYPE type;
    public float amount;
    public int diamond;
    public long rechargeId;
    public string productName;
    public string productDesc;
    public long roleId;
    public string roleName;
    public int grade;
    public string googleId;
    public string ios_id;
    public string samsung_id;
    public string adjustTrackToken;
}
