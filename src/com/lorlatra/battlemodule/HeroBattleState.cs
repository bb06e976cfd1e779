/*
 * Mode codes for a heroine's battleState; any nonzero value means she is taken by that mode.
 */
namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 机娘正在参加的玩法(CacheSoul.battleState)：占用中的机娘不能再上别的阵。
    /// </summary>
    public static class HeroBattleState
    {
        public const int emBattleState_NONE = 0;
        public const int emBattleState_PVP = 1;
        public const int emBattleState_GUILD = 2;
        public const int emBattleState_MORRA = 3;
    }
}
