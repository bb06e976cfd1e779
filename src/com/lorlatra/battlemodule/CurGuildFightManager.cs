/*
 * Runs the guild-war scene as a state machine; of its transitions, only fight and reallyEnd carry
 * actions. The caller must invoke mStart after Awake has set current. mStart switches to the guild
 * ready scene and then goes into fight, which opens the war panel, activates the matrix manager
 * and tells the server the side is ready.
 */
using UnityEngine;
using Core;

namespace com.lorlatra.battlemodule
{
    public class CurGuildFightManager : MonoBehaviour
    {

        public static CurGuildFightManager current;

        /// <summary>
        /// Set by mStart; it is not read within this class.
        /// </summary>
        public bool start = false;
        public GuildFightCurLevelState curLevelState = GuildFightCurLevelState.reallyEnd;

        public void SwitchState(GuildFightCurLevelState curNewLevelState, params object[] args)
        {
            curLevelState = curNewLevelState;
            switch (curLevelState)
            {
                case GuildFightCurLevelState.none:
                    {
                        break;
                    }
                case GuildFightCurLevelState.ready:
                    {
                        break;
                    }
                case GuildFightCurLevelState.fight:
                    {
                        // The panel opens and the matrix manager is activated before the ready
                        // message is sent to the server.
                        GameTools.OpenPanelID(PANEL_ID.GuildResWarFightPanel);
                        UnityNormalSingleton<GuildResWar_MatrixMgr>.Instance.gameObject.SetActive(true);
                        GGameMsgProcess.GetInstance().SendWarReadyMessage();
                        break;
                    }
                    
                case GuildFightCurLevelState.end:
                    {
                        break;
                    }
                case GuildFightCurLevelState.reallyEnd:
                    {
                        // Leaving the war hides the scene and returns the game state to gamsStart.
                        Singleton<SceneMgr>.Instance.HideCurrentScene();
                        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart);
                        break;
                    }
            }
        }

        public void Awake()
        {
            current = this;
        }

        /// <summary>
        /// Any GameTools.startSignal hook runs before the scene switch, and the fight state is
        /// entered right after it.
        /// </summary>
        public virtual void mStart()
        {
            start = true;			
			if (GameTools.startSignal != null) {
				GameTools.startSignal();
			}
			Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.GuildReadyFightScene);
            SwitchState(GuildFightCurLevelState.fight);
        }
    }
}
