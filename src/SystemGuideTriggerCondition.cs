using UnityEngine;

/// <summary>
/// 逻辑触发条件
/// </summary>
public enum SystemGuideTriggerCondition
{
    /// <summary>
    /// None is 0 and the default, so an unset condition means no wait.
    /// </summary>
    None,
    Wait_Soul_Drag_Finish, //等待魂环拖拽结束
    Wait_FightFinish, //等待战斗结束
    Wait_FightResult, //战斗结束后再显示战斗结果
    Wait_ForSoulShowFinish, //等魂环分裂结束
}
