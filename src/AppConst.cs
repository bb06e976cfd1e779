using UnityEngine;

/// <summary>
/// Game Config
/// </summary>
public class AppConst
{
    /// <summary>
    /// 英雄等级上限
    /// </summary>
    public static int level = 1;
    /// <summary>
    /// 英灵强化等级上限
    /// </summary>
    public static int strengLv = 1;

    /// <summary>
    /// 游戏帧频
    /// </summary>
    public const int GameFrameRate = 60;

    /// <summary>
    /// Static and mutable at runtime; starts false.
    /// </summary>
    public static bool DebugSceneMode = false;

    /// <summary>
    /// 账户服IP地址
    /// </summary>
    public static string accountIp
    {
        // Read from GameMainConfig on every access rather than cached, so it reflects whatever
        // that config holds at call time.
        get { return GameMainConfig.Instance.accountIp; }
    }

    /// <summary>
    /// 账户服端口
    /// </summary>
    public static int accountPort = 2016;
    /// <summary>
    /// 服务器列表端口
    /// </summary>
    public static int serverListPort = 2017;

    /// <summary>
    /// Server-list host, paired with serverListPort; like accountIp it is resolved from
    /// GameMainConfig on each read.
    /// </summary>
    public static string serverListIp
    {
        get { return GameMainConfig.Instance.serverListIp; }
    }
    /// <summary>
    /// GM
    /// </summary>
    public static bool isTestGM = false;
    /// <summary>
    /// 获取聊天服务器的IP
    /// </summary>
    public static string chatIp = "203.0.113.10";

    /// <summary>
    /// 获取聊天服务器的端口
    /// </summary>
    public static int chatPort = 0;

    /// <summary>
    /// 等待菊花转出来的最小时间
    /// </summary>
    public static float juhua_wait_timer = 2;

    /// <summary>
    /// 等待重连的时间
    /// </summary>
    public static float delay_for_reconnet = 15;

    /// <summary>
    /// 角色姓名限制长度
    /// </summary>
    public static int roleNameLimitLength = 10;

    /// <summary>
    /// 姓氏的必须id
    /// </summary>
    public static int roleNameXingMustId = 20000;

    /// <summary>
    /// 名必须从其第一个开始拿
    /// </summary>
    public static int roleNameMingMustId = 30000;

    /// <summary>
    /// apk名
    /// </summary>
    public static string apkName = "xxjt.apk";

    /// <summary>
    /// apk下载地址
    /// </summary>
    public static string download_apk_path = Application.persistentDataPath + "/" + apkName;

    /// <summary>
    /// 资源等待删除的时间
    /// </summary>
    public static int ResourceDestroyTime5 = 60 * 5;

    /// <summary>
    /// 资源等待删除的时间
    /// </summary>
    public static int ResourceDestroyTime10 = 60 * 10;

    /// <summary>
    /// 第几个
    /// </summary>
    public static string first = "1";
    /// <summary>
    /// 第几个
    /// </summary>
    public static string second = "yin";
    /// <summary>
    /// 第几个
    /// </summary>
    public static string third = "tong";
    /// <summary>
    /// 初始化模型的类型
    /// </summary>
    public enum ResourceInstantiateModleType
    {
        /// <summary>
        /// 英雄类型
        /// </summary>
        Hero = 0,

        /// <summary>
        /// 拖拽英雄类型
        /// </summary>
        DragHero = 1,
    }
}
