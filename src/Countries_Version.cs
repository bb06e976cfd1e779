/// <summary>
/// 发行地区版本：决定错误码表取哪一种语言，以及各地区不同的界面开关。
/// </summary>
public enum Countries_Version
{
    /// <summary>
    /// Values count from CN = 0 in order, so Normal is 9.
    /// </summary>
    CN = 0,
    KO,
    JP,
    TW,
    UK,
    RENLEVEL,
    HK,
    KR,
    EUR,
    Normal,
}
