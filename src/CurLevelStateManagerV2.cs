/*
 * Runs each phase of a regular level as a state-machine state: None, Ready, ShipFight, Fight, End
 * and ReallyEnd. Ready sets the star count, picks the background track, loads the ready scene and
 * waits for the hero-list signal. That signal drives the pre-battle dialogs, then an optional
 * prewar plot, then the wait-plot broadcast. Fight spawns the left armies asynchronously, and the
 * rest of the setup and a delayed driver start follow in the callback. End either shows the end
 * scene or jumps to ReallyEnd, which returns to the main game state with a resume module chosen
 * from flags or battle type. Only the entry and leaving hooks do work, and every Reason and Act is
 * empty.
 */
using System;
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class CurLevelNoneState : FsmState
{
    /// <summary>
    /// No work on entering; this state only holds the machine before Ready is entered.
    /// </summary>
    public override void DoBeforeEntering()
    {
    }

    public override void Reason()
    {
        
    }

    public override void Act()
    {
        
    }
}

public class CurLevelReadyState : FsmState
{
    public override void DoBeforeEntering()
    {
        // An ectype id of -1 skips the star lookup, so nStar keeps whatever value it already held.
        if (DataPool.shareFightData.readyFightModel.ectype_ectypeId != -1)
        {
            CacheEctype ce;
            Singleton<DataPool>.Instance.ectypeDic.TryGetValue(DataPool.shareFightData.readyFightModel.ectype_ectypeId, out ce);
            // A missing cache entry counts as zero stars, and nStar of 0 is what later allows the
            // battle-start dialogs to play.
            if (ce == null) CurLevelManager.current.nStar = 0;
            else CurLevelManager.current.nStar = ce.star;
        }
        // A locally driven battle always gets the ectype track whatever its battle type; otherwise
        // the track follows the battle type, and arena matrix saving starts no track at all.
        if (DataPool.shareFightData.readyFightModel.isDriverByLocal)
        {
            Debug.Log(" PlayBgAudio(AudioDefine.path_ectype) ");
            Audio.AudioManagerV2.Instance.PlayBgAudio(FixAudioDefine.path_ectype);
        }
        else
        {
            if (!DataPool.shareFightData.readyFightModel.isToSaveJJCMatrix)
            {
                // A battle type with no case here starts no new background track.
                switch ((BattleType)DataPool.shareFightData.readyFightModel.battleType)
                {
                    case BattleType.BATTLE_ECTYPE:
                        Audio.AudioManagerV2.Instance.PlayBgAudio(FixAudioDefine.path_ectype);
                        break;
                    case BattleType.BATTLE_ARENA:
                        Audio.AudioManagerV2.Instance.PlayBgAudio(FixAudioDefine.path_arena);
                        break;
                    case BattleType.BATTLE_EVENT:
                        Audio.AudioManagerV2.Instance.PlayBgAudio(FixAudioDefine.path_event);
                        break;
                    case BattleType.BATTLE_TOWER:
                        Audio.AudioManagerV2.Instance.PlayBgAudio(FixAudioDefine.path_tower);
                        break;
                    case BattleType.BATTLE_MILITARY:
                        Audio.AudioManagerV2.Instance.PlayBgAudio(FixAudioDefine.path_Military);
                        break;
                }
            }
        }
        dragHeroPool pool = UnityNormalSingleton<dragHeroPool>.Instance;

        // FightModel and FightCtrl are initialized before ReadyFight is broadcast, so anything run
        // by that broadcast sees them initialized.
        Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.ReadyFightScene);

        Singleton<FightModel>.Instance.Init();

        Singleton<FightCtrl>.Instance.Init();

        Messenger.Broadcast(FixNotiConst.ReadyFight);

        // Added on every entry and removed in DoBeforeLeaving; the two must stay paired or a later
        // visit would run the handler more than once.
        Messenger.AddListener(NotiConst.uiLogic_trigger_startFight_heroList_finish_Signal.ToString(), on_uiLogic_trigger_startFight_heroList_finish_Signal);
    }

    /// <summary>
    /// Plays the battle-start dialogs only when the scene has some and nStar is 0, otherwise goes
    /// straight to the plot step. It then clears the matrix warnings and, outside arena matrix
    /// saving, broadcasts the camera-move signal. The broadcast is skipped when battleType is 1 and
    /// the ectype id is not in ectypeDic.
    /// </summary>
    public void on_uiLogic_trigger_startFight_heroList_finish_Signal()
    {
        listDialogVo = StaticDataPool.configStoryDialogPool.GetListVoBySceneIdAndResponseType(DataPool.shareFightData.readyFightModel.ectype_ectypeId, DialResponseType.dialResponseBattleStart);
        if (listDialogVo != null && listDialogVo.Count > 0 && CurLevelManager.current.nStar == 0)
        {
            // Sorting gives id order, and resetting dialIndex makes a repeat of this signal start
            // again from the first dialog.
            listDialogVo.Sort(SortDialogById);
            dialIndex = 0;
            AddDialogTipPanel();
        }
        else {
            PlayPlotOver(DataPool.shareFightData.readyFightModel.ectype_ectypeId);
        }

        LevelReady_MatrixMgr mgnr = UnityNormalSingleton<LevelReady_MatrixMgr>.Instance;
        mgnr.ClearWarring();

        var model = DataPool.shareFightData.readyFightModel;
        if (!model.isToSaveJJCMatrix)
        {
            if (model.battleType == 1 && !Singleton<DataPool>.Instance.ectypeDic.ContainsKey(model.ectype_ectypeId))
                return;
            Messenger.Broadcast(FixNotiConst.ReadyFight_startMoveCamera);
        }
    }
    /// <summary>
    /// Comparison for List.Sort in ascending id order: ids 5 and 3 return 1, so id 3 goes first.
    /// </summary>
    private int SortDialogById(CfgStoryDialogVo vL, CfgStoryDialogVo vR)
    {
        if (vL.id > vR.id) return 1;
        else if (vL.id == vR.id) return 0;
        return -1;
    }
    /// <summary>
    /// Most recently created dialog panel; each step of the chain creates a new one.
    /// </summary>
    private GameObject battleDialogPanel = null;
    /// <summary>
    /// Index of the next dialog in listDialogVo to show.
    /// </summary>
    private int dialIndex = 0;
    /// <summary>
    /// Auto-play flag passed to each panel, updated from the bool each click callback receives.
    /// </summary>
    private bool isAotuPlay = true;

    /// <summary>
    /// Shows one dialog per call and advances dialIndex. While more remain, a click recurses to
    /// show the next; on the last, a click ends the chain. With 3 dialogs, the third call moves the
    /// index from 2 to 3, the 3 &lt; 3 test fails, and the click calls PlayPlotOver.
    /// </summary>
    public void AddDialogTipPanel()
    {
        string path = FixTool.GetArrStringToString(new string[] { UI.systemPanelPath, "/", UI.BatteleDialogPanel });
        battleDialogPanel = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, path);

        CfgStoryDialogVo dialVo = listDialogVo[dialIndex++];

        var lis = StaticDataPool.configHeroPool.GetList();

        BattleBossDiaglo diaglo = battleDialogPanel.GetComponent<BattleBossDiaglo>();
        diaglo.SetContent(dialVo, isAotuPlay);
        if (dialIndex < listDialogVo.Count) diaglo.clickSignal += (b) => { isAotuPlay = b; AddDialogTipPanel(); };
        else diaglo.clickSignal = (b) => { PlayPlotOver(dialVo.scence_id); };
        // Skipping from any dialog ends the whole chain and goes to the plot step with that
        // dialog's scence_id.
        diaglo.skipDialog = () => { PlayPlotOver(dialVo.scence_id); };
    }
    List<CfgStoryDialogVo> listDialogVo;

    /// <summary>
    /// With no plot config or a prewarPlot of 0, the wait-plot signal is broadcast at once.
    /// Otherwise the plot animation broadcasts it when it completes.
    /// </summary>
    private void PlayPlotOver(int pointId)
    {
        var vo = StaticDataPool.configEctypePlotPool.GetConfigEctypePlotVo(pointId);
        if (vo == null || vo.prewarPlot == 0)
        {
            Messenger.Broadcast(NotiConst.system_task_wait_plot);
        }
        else
        {
            PlayPlotAnimation(vo.prewarPlot);
        }
    }

    /// <summary>
    /// Plays the plot by the hero id and plot id from config. 2DUI is hidden after a 0.02 s delay
    /// and shown again in the completion callback.
    /// </summary>
    private void PlayPlotAnimation(int eventId)
    {
        ConfigPlotAnimationVo medicalQuestionVo = StaticDataPool.configPlotAnimationPool.GetMedicalQuestionVo(eventId);
        bool isFinish = false;
        GameObject uiGo = GameObject.Find("2DUI");
        PlotNodeManager.Instance.Play(medicalQuestionVo.heroId.ToString(), medicalQuestionVo.plotId, () =>
        {
            isFinish = true;
            if (uiGo != null) uiGo.SetActive(true);
            else Debug.LogError("uiGo ------- null");

            Messenger.Broadcast(NotiConst.system_task_wait_plot);
        });

        Action a = () =>
        {
            // isFinish stops a plot that ends within the delay from leaving the UI hidden
            // afterwards.
            if (!isFinish)
            {
                if (uiGo != null) uiGo.SetActive(false);
            }
        };
        EnumCoroutine.Instance.DelayAction(a, 0.02f);
    }

    /// <summary>
    /// Undoes Ready's setup: releases FightCtrl, hides the drag-hero pool and the matrix manager,
    /// and removes the listener added on entering.
    /// </summary>
    public override void DoBeforeLeaving()
    {
        Singleton<FightCtrl>.Instance.Release();
        UnityNormalSingleton<dragHeroPool>.Instance.gameObject.SetActive(false);
        UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.gameObject.SetActive(false);
        Messenger.RemoveListener(NotiConst.uiLogic_trigger_startFight_heroList_finish_Signal.ToString(), on_uiLogic_trigger_startFight_heroList_finish_Signal);
    }

    public override void Reason()
    {

    }

    public override void Act()
    {

    }
}

/// <summary>
/// Initializes the ship fight model and controller before switching to the fight scene. When
/// NeedECMJudge is true, the carrier info panel opens and the fight is not started here. Otherwise
/// mStart runs and the ship battle panel is shown if FightControlPanel is found.
/// </summary>
public class CurLevelShipFightState : FsmState
{
    public override void DoBeforeEntering()
    {
        StartShipFight();
    }

    private void StartShipFight()
    {
        Singleton<ShipFightModel>.Instance.Init();
        Singleton<ShipFightCtrl>.Instance.Init();

        Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.FightScene);

        if (Singleton<ShipFightModel>.Instance.NeedECMJudge())
        {
            GameTools.OpenPanelID(PANEL_ID.ReadyToCarrierBattleInfoPanel, null);
        }
        else
        {
            Singleton<ShipFightCtrl>.Instance.mStart();
            var fightPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel] as FightControlPanel;
            if (fightPanel != null)
                fightPanel.shipBattlePanel.gameObject.SetActive(true);
        }
    }
}

public class CurLevelFightState : FsmState
{
    /// <summary>
    /// Right armies and ships are spawned only in the callback, so they always follow the left-side
    /// spawn.
    /// </summary>
    public override void DoBeforeEntering()
    {
        Messenger.Broadcast(FixNotiConst.Fight_StartFight);

        ArmyManager.Current.SpawnArmyAsync(SideType.left, DataPool.shareFightData.leftArmyData.ToArray(),OnArmySpawnFinish);
    }


    public void OnArmySpawnFinish()
    {
        ArmyManager.Current.SpawnArmys(SideType.right, DataPool.shareFightData.rightArmyData.ToArray());

        ArmyManager.Current.SpawnShip(new MotherShipData[] { DataPool.shareFightData.leftMotherShip, DataPool.shareFightData.rightMotherShip });

        mDataPool.Instance.SwitchState(CurDataPoolState.fight);

        // StartLogic runs after 2 s of real time rather than at once.
        RealTimeEventManager.Instance.AddTimeEvent(2f, StartLogic, null);
    }

    /// <summary>
    /// Drives the armies only if the machine is still in Fight when the timer fires, so leaving
    /// Fight within the 2 s prevents StartDriver.
    /// </summary>
    void StartLogic()
    {
        if (CurLevelStateManagerV2.Instance.fsm.curState.stateName == CurLevelState.Fight.ToString())
            ArmyManager.Current.StartDriver();
    }

    public override void Reason()
    {

    }

    public override void Act()
    {

    }

}

public class CurLevelEndState : FsmState
{
    /// <summary>
    /// justBack skips the end scene and switches straight to ReallyEnd. Other sources load EndScene
    /// and enable the UICamera on the camera for that scene's layer. Both paths then broadcast
    /// Fight_End and invoke levelToEndSignal if one is set.
    /// </summary>
    public override void DoBeforeEntering()
    {
        CurLevelManager.ToEndSource cse = CurLevelManager.current.curToEndSource;

        if (cse != CurLevelManager.ToEndSource.justBack)
        {
            Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.EndScene, null);

            var v = NGUITools.FindCameraForLayer(Singleton<SceneMgr>.Instance.current.gameObject.layer);
            v.GetComponent<UICamera>().enabled = true;
        }
        else
        {
            CurLevelManager.current.SwitchState(CurLevelState.ReallyEnd);
        }

        Messenger.Broadcast(FixNotiConst.Fight_End);

        if (CurLevelManager.current.levelToEndSignal != null) CurLevelManager.current.levelToEndSignal();
    }

    public override void Reason()
    {
    }

    public override void Act()
    {
    }
}

public class CurLevelReallyEndState : FsmState
{
    /// <summary>
    /// The resume module is chosen in priority order: JiNiang failure flag, ship failure flag,
    /// arena matrix saving, then battle type. A null readyFightModel leaves the game state
    /// unchanged, and an unlisted battle type only logs an error.
    /// </summary>
    public override void DoBeforeEntering()
    {
        if (CurLevelManager.current.isFailToReturnJiNiang)
        {
            Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart, MainScene_gamsStartState.ResumeMoudle._jiniang);
        }
        else if (CurLevelManager.current.isFailToReturnShip)
        {
            Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart, MainScene_gamsStartState.ResumeMoudle._Ship);
        }
        else
        {
            if (DataPool.shareFightData.readyFightModel != null)
            {
                if (DataPool.shareFightData.readyFightModel.isToSaveJJCMatrix)
                {
                    Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart, MainScene_gamsStartState.ResumeMoudle._arena);
                }
                else
                {
                    switch ((BattleType)DataPool.shareFightData.readyFightModel.battleType)
                    {
                        case BattleType.BATTLE_ARENA:
                            Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart, MainScene_gamsStartState.ResumeMoudle._arena);
                            break;
                        case BattleType.BATTLE_ECTYPE:
                            Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart, MainScene_gamsStartState.ResumeMoudle._ectype);
                            break;
                        case BattleType.BATTLE_EVENT:
                            Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart, MainScene_gamsStartState.ResumeMoudle._event);
                            break;
                        case BattleType.BATTLE_TOWER:
                            Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart, MainScene_gamsStartState.ResumeMoudle._tower);
                            break;
                        case BattleType.BATTLE_MILITARY:
                            Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart, MainScene_gamsStartState.ResumeMoudle._military);
                            break;
                        default:
                            Debug.LogError("this ?!");
                            break;
                    }
                }
            }
        }
        // Unity's object bool test is false for a missing or destroyed instance, so Destroy only
        // runs on a live manager.
        if (UnitySingleton<ResourcesInstantiateManager>.Instance)
            UnityEngine.Object.Destroy(UnitySingleton<ResourcesInstantiateManager>.Instance.gameObject);
    }

    public override void Reason()
    {

    }

    public override void Act()
    {

    }
}
