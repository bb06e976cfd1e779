/*
 * Runs the world-boss scene as a state machine whose SwitchState performs each transition's setup
 * and teardown. Awake publishes the instance through the static current, enters the scene, and
 * requests boss data. It then opens the lottery panel straight away if the retention condition
 * already holds, and otherwise starts the none state. A later switch to the ready state prepares
 * formation editing and persistent data. A switch to fight, normally from
 * BossSelectHeroPanelV2.ApkStart, tears that down and shows the fight panel. Update ticks armyMgr
 * every frame and opens the lottery when retention starts after an attack.
 */
using System.Collections.Generic;
using UnityEngine;
using Core;

namespace com.lorlatra.battlemodule
{
    public class CurBossManager : MonoBehaviour
    {

        /// <summary>
        /// Set in Awake and used by the selection panel to reach this manager; holds the most
        /// recently awakened instance.
        /// </summary>
        public static CurBossManager current;
        public BossCurLevelState curLevelState = BossCurLevelState.reallyEnd;
        /// <summary>
        /// True from entering ready until fight clears it; fight, bossDie and end use it to tell
        /// whether the drag pool and matrix manager were set up and need tearing down.
        /// </summary>
        private bool bReadyToFight = false;


        public void SwitchState(BossCurLevelState curNewLevelState, params object[] args)
        {
            // The new state is stored before its actions run, so any code reading curLevelState
            // during the transition already sees the new value.
            curLevelState = curNewLevelState;
            switch (curLevelState)
            {
                case BossCurLevelState.none:
                    // Order matters here: armyMgr is reset before the boss and the player's hero
                    // are created on it.
                    Singleton<DataPool>.Instance.armyMgr.Init();
                    Singleton<DataPool>.Instance.armyMgr.CreateBoss();
                    Singleton<DataPool>.Instance.armyMgr.CreateMyHero(Singleton<RoleModel>.Instance.avatarId, Singleton<RoleModel>.Instance.nickname,new List<int>());
                    Audio.AudioManagerV2.Instance.PlayBgAudio (FixAudioDefine.path_Boss);
                    // Disables the NGUI input camera under the first UIRoot, so UI clicks stop
                    // being handled by it once the time panel opens.
                    UICamera uicamera = UIRoot.list[0].transform.Find("Camera").GetComponent<UICamera>();
                    uicamera.enabled = false;
                    GameTools.OpenPanelID(PANEL_ID.BossTimePanel, null);
                    break;
                case BossCurLevelState.ready:
                    Singleton<DataPool>.Instance.armyMgr.InitAll();
                    // The boss skeleton is set to a looping idle clip while the player edits the
                    // formation.
                    Singleton<DataPool>.Instance.armyMgr.goBoss.GetComponent<SkeletonAnimation>().AnimationName = "boss_blood01";
                    Singleton<DataPool>.Instance.armyMgr.goBoss.GetComponent<SkeletonAnimation>().loop = true;
                    GameTools.ClosePanelID(PANEL_ID.BossFightPanelV2);
                    Singleton<DataPool>.Instance.armyMgr.SetHeroToBirthPos();
                    Singleton<DataPool>.Instance.armyMgr.SetShowAnotherPlayer(false);
                    Singleton<DataPool>.Instance.armyMgr.SetShowPlayer(false);
                    // This listener is removed again only in the fight or bossDie transitions, and
                    // only while bReadyToFight is true.
                    Messenger.AddListener(NotiConst.uiLogic_trigger_startFight_heroList_finish_Signal.ToString(), on_uiLogic_trigger_startFight_heroList_finish_Signal);
                    DataPool.shareFightData.readyFightModel.SetSelectHeroList(FixUtil.getAllSoulType());
                    DataPool.shareFightData.readyFightModel.SetSelectMotherShipList();
                    // Loads the persistent formation under the WorldBossPKPeek identity and
                    // replaces the shared instance, which BossSelectHeroPanelV2 reads through its
                    // persistentModel getter.
                    string identity = PersistentModel.GetIdentity(PersistentModel.Kind.WorldBossPKPeek);
                    DataPool.shareFightData.persistentData = GameTools.getPersistInstance(false,identity);
                    var panelReadyFight = GameTools.OpenPanelID(PANEL_ID.BossSelectHeroPanelV2, null);
                    dragHeroPool drag = UnityNormalSingleton<dragHeroPool>.Instance;
                    drag.gameObject.SetActive(true);
                    UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.gameObject.SetActive(true);
                    bReadyToFight = true;
                    break;
                case BossCurLevelState.fight:
                    // Coming from ready, the editing objects are dismantled and the edited
                    // formation is saved. A fight entered without ready instead loads the
                    // formation fresh under the same identity.
                    if (bReadyToFight)
                    {
                        UnityNormalSingleton<dragHeroPool>.Instance.gameObject.SetActive(false);
                        NGUITools.Destroy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.gameObject);
                        UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.gameObject.SetActive(false);
                        Messenger.RemoveListener(NotiConst.uiLogic_trigger_startFight_heroList_finish_Signal.ToString(), on_uiLogic_trigger_startFight_heroList_finish_Signal);
                        DataPool.shareFightData.persistentData.SaveItSelf();
                        bReadyToFight = false;
                    }
                    else
                    {
                        string identity1 = PersistentModel.GetIdentity(PersistentModel.Kind.WorldBossPKPeek);
                        DataPool.shareFightData.persistentData = GameTools.getPersistInstance(false, identity1);
                    }
                    GameTools.ClosePanelID(PANEL_ID.BossSelectHeroPanelV2);
                    GameTools.OpenPanelID(PANEL_ID.BossFightPanelV2, null);
                    Singleton<DataPool>.Instance.armyMgr.SetShowAnotherPlayer(true);
                    Singleton<DataPool>.Instance.armyMgr.SetShowPlayer(true);
                    break;
                case BossCurLevelState.bossDie:
                    // Same teardown as fight, but bReadyToFight stays true afterwards, so a later
                    // end still deactivates the matrix manager.
                    if (bReadyToFight)
                    {
                        UnityNormalSingleton<dragHeroPool>.Instance.gameObject.SetActive(false);
                        NGUITools.Destroy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.gameObject);
                        UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.gameObject.SetActive(false);
                        Messenger.RemoveListener(NotiConst.uiLogic_trigger_startFight_heroList_finish_Signal.ToString(), on_uiLogic_trigger_startFight_heroList_finish_Signal);
                        DataPool.shareFightData.persistentData.SaveItSelf();
                    }
                    break;
                case BossCurLevelState.end:
                    if(bReadyToFight)
                    UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.gameObject.SetActive(false);
                    Singleton<SceneMgr>.Instance.HideCurrentScene();
                    Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart);
                    break;
                case BossCurLevelState.reallyEnd:
                    break;
            }
        }

        /// <summary>
        /// Any GameTools.startSignal hook runs before armyMgr.MyAwake and the scene switch.
        /// </summary>
        public void Awake()
        {
            current = this;
            if (GameTools.startSignal != null)
            {
                GameTools.startSignal();
            }
            Singleton<DataPool>.Instance.armyMgr.MyAwake();

            Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.BossReadyFightScene);
            GGameMsgProcess.GetInstance().SendMessageGetBossMain(BossMainType.EnterScence);
            // Lottery is shown instead of the normal start when the activity is already in
            // retention or the kill points reach client constant 86; in that case
            // SwitchState(none) is not called from here.
            if (Singleton<ActivityModel>.Instance.curType == ActivityModel.BossActivityType.BossRetention
                || Singleton<DataPool>.Instance.armyMgr.nKillPoint >= GameTools.GetConstForClientValue(86))
            {
                GameTools.OpenPanelID(PANEL_ID.BossLotteryPanel, null);
            }
            else
            {
                OnMapLoaded();
            }
            // Paired with the removal in OnDestroy, so server phase changes reach this instance
            // only while it exists.
            Messenger.AddListener<ActivityModel.BossActivityType>(NotiConst.ServerBossActivityType, UpdateState);
        }

        void OnDestroy()
        {
            Messenger.RemoveListener<ActivityModel.BossActivityType>(NotiConst.ServerBossActivityType, UpdateState);
        }

        private void UpdateState(ActivityModel.BossActivityType activityType)
        {
			// Only BossClose and BossBattle cause any action; prepare and retention phases are
			// ignored here.
			switch (activityType) {
			
			case ActivityModel.BossActivityType.BossClose:
				GameTools.OpenPanelID(PANEL_ID.BossOverPanel, null);
                break;
			case ActivityModel.BossActivityType.BossPrepare:
				break;
			case ActivityModel.BossActivityType.BossBattle:
                GGameMsgProcess.GetInstance().SendBossStateAndTime();
                // OpenPanelID is called only when the panel is already open, to get the PanelUnit
                // whose root carries the selection panel component and refresh its buttons.
                if (GameTools.IsOpenPanel(PANEL_ID.BossSelectHeroPanelV2))
                {
                    PanelUnit panel = GameTools.OpenPanelID(PANEL_ID.BossSelectHeroPanelV2, null);
                    panel.mRoot.GetComponent<BossSelectHeroPanelV2>().SetShowAtkButton();
                }
				break;
			case ActivityModel.BossActivityType.BossRetention:
				break;
			}
        }


        public virtual void OnMapLoaded()
        {
            Debug.Log("load finished");
            SwitchState(BossCurLevelState.none);
        }

        /// <summary>
        /// The retention check repeats Awake's condition every frame, and it acts only after
        /// BossSelectHeroPanelV2.ApkStart has set BStartBossRetention.
        /// </summary>
        void Update()
        {
            Singleton<DataPool>.Instance.armyMgr.Update();
            if (Singleton<ActivityModel>.Instance.curType == ActivityModel.BossActivityType.BossRetention
                || Singleton<DataPool>.Instance.armyMgr.nKillPoint >= GameTools.GetConstForClientValue(86))
            {
                if (Singleton<DataPool>.Instance.armyMgr.BStartBossRetention)
                {
                    Singleton<DataPool>.Instance.armyMgr.DestroyAthletics();
                    GameTools.OpenPanelID(PANEL_ID.BossLotteryPanel, null);
                }
            }
        }

        public void on_uiLogic_trigger_startFight_heroList_finish_Signal()
        {
            LevelReady_MatrixMgr lreadyMat = UnityNormalSingleton<LevelReady_MatrixMgr>.Instance;
            // When the hero-list finish signal arrives during the ready state, the matrix
            // manager's warning is cleared.
            lreadyMat.ClearWarring();
        }
    }
}
