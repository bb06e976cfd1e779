/// <summary>好友界面的三个分页。</summary>
public static class FriendType
{
    /// <summary>
    /// Panel ids start at 1, so 0 never matches a page.
    /// </summary>
    public const int T_FriendListPanel = 1;
    public const int T_ApplyFriendPanel = 2;
    public const int T_AddFriendPanel = 3;
}

/// <summary>加好友/搜索好友时服务器回的 friendState。</summary>
public static class FriendResponS
{
    /// <summary>
    /// The five reply values are distinct, 0 to 4, so a friendState matches at most one.
    /// </summary>
    public const int HY_ADD = 0;
    public const int HY_HAD_ADD = 1;
    public const int HY_ADD_FULL = 2;
    public const int HY_ADD_NO_OBJECT = 3;
    public const int HY_NO_ROLE = 4;
}

public static class FriendSpecialState
{
    /// <summary>
    /// This shares the value 0 with HY_ADD but is a separate set of states.
    /// </summary>
    public const int SS_Normal = 0;
}
