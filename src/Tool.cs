using System;

/// <summary>
/// 服务器时间(秒，从 1970-01-01 UTC 起)换成本地时间。
/// </summary>
public static class Tool
{
    public static DateTime GetTime(int seconds)
    {
        return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds).ToLocalTime();
    }
}
