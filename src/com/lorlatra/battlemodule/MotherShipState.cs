/*
 * Mother ship control states: none is 0 and the default, and drag is 1.
 */
using UnityEngine;
using LuaInterface;
using ixrinia.fastgame;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 战斗控制时的母舰状态
    /// </summary>
    public enum MotherShipState
    {
        none,
        /// 母舰拖拽中
        drag
    }
}
