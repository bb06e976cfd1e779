/// <summary>
/// 关卡状态。None/Ready/ShipFight/Fight/End/ReallyEnd 是关卡状态机里注册的状态名；
/// 其余是界面切换时用的旧名字，由 CurLevelStateManagerV2.SwitchState 换成状态机里的状态。
/// NONE/BEGINROUND/SHOWUI/ENDROUND/LevelEnd 是猜拳用的。
/// </summary>
public enum CurLevelState
{
    None,
    Ready,
    ShipFight,
    Fight,
    End,
    ReallyEnd,

    SceneReady,         // 回到准备界面
    SceneFighting,      // 进攻请求返回，进母舰战
    fightStart,         // 母舰战结束，开始部队战斗
    fightEnd,           // 参数：0 超时 1 一方全灭 2 直接退出
    endBattle,          // 新手战斗结束
    Exit,               // 结算界面退出
    WinSceneToMainCity,
    Theater,
    Sence1Lobby,

    NONE,
    BEGINROUND,
    SHOWUI,
    ENDROUND,
    LevelEnd,
}
