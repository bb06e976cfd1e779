/*
 * Marks the kind of each floating-text entry that mPopEntryManagerV2 records.
 */
namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 头顶飘字的种类：闪避、掉血、暴击。
    /// </summary>
    public enum PopEntryType
    {
        miss,
        chagnedblood,
        critsome,
    }
}
