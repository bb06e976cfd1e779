/*
 * Runs the new-player battle's state machine, built and entered the same way as the normal
 * level's, with the states registered by HotFixClassInvokes.
 */
namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 新手战斗的状态机：没有母舰战，状态由 HotFixClassInvokes 注册，进入时从 None 切到 Ready(剧情)。
    /// 旧状态名的换法同 CurLevelStateManagerV2。
    /// </summary>
    public class CurNewBattleGuideStateManagerV2
    {
        static CurNewBattleGuideStateManagerV2 _instance;
        public static CurNewBattleGuideStateManagerV2 Instance
        {
            get
            {
                if (_instance == null) _instance = new CurNewBattleGuideStateManagerV2();
                return _instance;
            }
        }

        public FsmMgr fsm;

        public void EnterDefaultState()
        {
            fsm = new FsmMgr();
            HotFixClassInvokes.CurNewBattleGuideStateManagerV2_EnterDefaultState(fsm);
            SwitchState(CurLevelState.Ready);
        }

        public void SwitchState(CurLevelState curNewLevelState, params object[] args)
        {
            // Only the name mapping is shared: there is no check against ending twice, and args,
            // including the end source, are ignored.
            fsm.SwitchState(CurLevelStateManagerV2.ToFsmState(curNewLevelState).ToString());
        }

        public void Update()
        {
            if (fsm != null)
                fsm.Update();
        }
    }
}
