/*
 * Guild-fight phases implicitly numbered 0 to 4; there is no bossDie step, so reallyEnd is 4 here.
 */
using DG.Tweening;
using ixrinia.fastgame;
using LuaInterface;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 军团战状态
    /// </summary>
    public enum GuildFightCurLevelState
    {
        none,
        ready,
        ///战斗中
        fight,
        end,
        ///彻底结束
        reallyEnd
    }
}
