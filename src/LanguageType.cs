/// <summary>界面用到的错误码表(cfg_errcode)文字 id，名字里的数字就是 id。</summary>
public static class LanguageType
{
    public const int LANGUAGE_15_ERROR = 15;
    public const int LANGUAGE_94_ERROR = 94;
    /// <summary>
    /// The three ship-equip grade texts use every other id (3122, 3124, 3126).
    /// </summary>
    public const int LANGUAGE_2083_SHIP_EQUIP_OPENED = 2083;
    public const int LANGUAGE_3122_SHIPEQUIP_HIGH = 3122;
    public const int LANGUAGE_3124_SHIPEQUIP_MIDDLE = 3124;
    public const int LANGUAGE_3126_SHIPEQUIP_LOW = 3126;
    public const int LANGUAGE_3207_SHIPSKILL_LEVELUP_FULL = 3207;
    public const int LANGUAGE_8128_PLAYER_SHIPSKILL_LEVEL_NOT_ENOUGH = 8128;
    /// <summary>
    /// Both 81xx ids are shortage messages that sit next to each other; 8128 and 8129 are distinct
    /// entries, not a range.
    /// </summary>
    public const int LANGUAGE_8129_NOT_ENOUGH_SHIPSUIPIAN = 8129;
    public const int LANGUAGE_8153_UNLOAD = 8153;
    public const int LANGUAGE_8154_CHANGE = 8154;
}
