/*
 * Named battle type numbers; only 1 and 3 are defined here.
 */
namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 副本类的战斗类型(readyFightModel.battleType 的值)。
    /// </summary>
    public static class CopyType
    {
        public const int Ectype = 1;
        public const int Event = 3;
    }
}
