namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 战斗数据池的状态：fight 时开始统计两边的血量。
    /// </summary>
    public enum CurDataPoolState
    {
        none,
        fight,
    }
}
