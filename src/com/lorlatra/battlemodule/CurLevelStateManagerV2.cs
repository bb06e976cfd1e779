/*
 * Runs the normal level's state machine. EnterDefaultState builds a fresh machine, lets
 * HotFixClassInvokes register the states and enters Ready; SwitchState must not be called before
 * it. Every request goes through ToFsmState, so callers may use the old names.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 普通关卡的状态机：状态由 HotFixClassInvokes 按 CurLevelState 的名字注册，进入时从 None 切到 Ready。
    /// 界面用的旧状态名在 SwitchState 里换成状态机的状态：
    /// SceneFighting → ShipFight，fightStart → Fight，fightEnd → End(参数是 ToEndSource)，
    /// SceneReady/Exit/WinSceneToMainCity/Theater/Sence1Lobby → ReallyEnd(回主城)。
    /// </summary>
    public class CurLevelStateManagerV2
    {
        static CurLevelStateManagerV2 _instance;
        public static CurLevelStateManagerV2 Instance
        {
            get
            {
                if (_instance == null) _instance = new CurLevelStateManagerV2();
                return _instance;
            }
        }

        public FsmMgr fsm;

        public void EnterDefaultState()
        {
            // A new machine replaces any previous one, so calling this again restarts from Ready.
            fsm = new FsmMgr();
            HotFixClassInvokes.CurLevelStateManagerV2_EnterDefaultState(fsm);
            SwitchState(CurLevelState.Ready);
        }

        public void SwitchState(CurLevelState curNewLevelState, params object[] args)
        {
            CurLevelState target = ToFsmState(curNewLevelState);
            string cur = fsm.curStateName;
            // 已经结束的战斗不再结束一次(超时和全灭可能先后到)。
            if (target == CurLevelState.End && cur != CurLevelState.Fight.ToString() && cur != CurLevelState.ShipFight.ToString())
                return;
            // Records why the fight ended. args[0] must be a boxed int, since unboxing an enum
            // value to int throws, and no argument means time out. Only fightEnd records the
            // source; endBattle also maps to End but leaves it unchanged.
            if (curNewLevelState == CurLevelState.fightEnd && CurLevelManager.current != null)
                CurLevelManager.current.curToEndSource = (args != null && args.Length > 0) ? (CurLevelManager.ToEndSource)(int)args[0] : CurLevelManager.ToEndSource.timeOut;
            fsm.SwitchState(target.ToString());
        }

        /// <summary>
        /// For example, fightStart becomes Fight and Exit becomes ReallyEnd; states with no mapping
        /// pass through unchanged.
        /// </summary>
        public static CurLevelState ToFsmState(CurLevelState state)
        {
            switch (state)
            {
                case CurLevelState.SceneFighting:
                    return CurLevelState.ShipFight;
                case CurLevelState.fightStart:
                    return CurLevelState.Fight;
                case CurLevelState.fightEnd:
                case CurLevelState.endBattle:
                    return CurLevelState.End;
                case CurLevelState.SceneReady:
                case CurLevelState.Exit:
                case CurLevelState.WinSceneToMainCity:
                case CurLevelState.Theater:
                case CurLevelState.Sence1Lobby:
                    return CurLevelState.ReallyEnd;
                default:
                    return state;
            }
        }

        public void Update()
        {
            // Before EnterDefaultState there is no machine, and this does nothing.
            if (fsm != null)
                fsm.Update();
        }
    }
}
