/*
 * Boss-fight phases implicitly numbered 0 (none) to 5 (reallyEnd), in declaration order.
 */
using UnityEngine;
using DG.Tweening;
using ixrinia.fastgame;
using LuaInterface;

namespace com.lorlatra.battlemodule
{
    /**
    * Boss战斗时当前关卡状态
    */
    public enum BossCurLevelState
    {
        none,
        ready,
        fight,
        bossDie,
        end,
        reallyEnd
    }
}
