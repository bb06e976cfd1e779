/*
 * Holds a use-count model, the game-level state machine states, the manager that drives them, a
 * scene trigger and a two-tab activity panel. GameStateManager.SwitchState records the previous
 * state and switches the FSM by name, then loads the scene tied to the new state. When that scene
 * loads, its TriggerGameState broadcasts gameLevel_trigger_start. The state that subscribed to
 * that message in DoBeforeEntering then sets up the scene, and unsubscribes in DoBeforeLeaving.
 * readyLinkGameServerState instead waits for network event 2015 and picks the next state from the
 * account's guide step.
 */
using System;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using UnityEngine;

/// <summary>
/// Holds the selected item and a use count that SetUseNum keeps between minUseNum and maxUseNum.
/// </summary>
public class UseConfirmModel
{
    public CacheItem curSelectItem;
    public ConfigItemVo vo;

	public int maxUseNum;
    /// <summary>
    /// Gets the sender, the old count and the new count, and is called only when the clamped count
    /// actually changes.
    /// </summary>
    public Action<Component, int, int> useNumChangeSignal;

    /// <summary>
    /// Clamps the request before comparing. For example, with minUseNum 1, maxUseNum 5 and newValue
    /// 8, realValue is 5; if useNum is already 5, nothing changes and no signal fires.
    /// </summary>
    public void SetUseNum(Component sender, int newValue)
    {
        int realValue = Mathf.Clamp(newValue, minUseNum, maxUseNum);
        if (useNum != realValue)
        {
            int oldValue = useNum;
            useNum = realValue;
            if (useNumChangeSignal != null)
            {
                useNumChangeSignal(sender, oldValue, useNum);
            }
        }
    }

	/// <summary>
	/// This starts below any clamped result while minUseNum is above int.MinValue. So the first
	/// SetUseNum call always fires the signal, with int.MinValue as the old value.
	/// </summary>
	public int useNum = int.MinValue;
	public int minUseNum = 1;            // 招募时的限制数目是1




}


/// <summary>
/// Adds the per-equipment fragment requirement to the use-count model.
/// </summary>
public class HeChengConfirmModel : UseConfirmModel
{
	// 单个装备需要的碎片数目
	public int OneEquipRequireFragmentNum;

}

/// <summary>
/// Registered through AddInitState as the FSM's starting state; it does no per-frame work.
/// </summary>
public class noneState : FsmState
{
	public override void Reason()
	{

	}

	public override void Act()
	{

	}
}

public class readyLinkPtState : FsmState
{
	/// <summary>
	/// Entering resets the server selection data and then announces that the platform link step has
	/// started.
	/// </summary>
	public override void DoBeforeEntering()
	{
		SelectServerData.Instance.Init();
		Messenger.Broadcast(NotiConst.gameState_start_linkPt.ToString());
	}

	public override void Reason()
	{

	}

	public override void Act()
	{

	}
}

public class readyLinkGameServerState : FsmState
{
	public override void DoBeforeEntering()
	{
		// The handler is registered before LinkServer is called and removed in DoBeforeLeaving, so
		// it only reacts to event 2015 while this state is current.
		GameMain.Instance.evt.AddListener(2015, ON_RESPONSE_CACHE);
		UnitySingleton<NetworkManager>.Instance.LinkServer(NetType.login);
	}

	public override void DoBeforeLeaving()
	{
		GameMain.Instance.evt.RemoveListener(2015, ON_RESPONSE_CACHE);
	}

	/// <summary>
	/// Runs once the cache response arrives. It initialises game data, optionally reports role data
	/// to the SDK, and switches to the next state by guide progress. It then makes sure a system
	/// guide manager exists.
	/// </summary>
	public void ON_RESPONSE_CACHE(object obj)
	{
		Debug.Log("当获得缓存信息");
		GameDataManager.Instance.Init();
		Debug.Log("进入游戏");
        // Role data is sent only for a nickname of 1 to roleNameLimitLength characters; an empty
        // name skips it.
        if (Singleton<DataPool>.Instance.roleInfo.nickname.Length <= AppConst.roleNameLimitLength && Singleton<DataPool>.Instance.roleInfo.nickname.Length > 0)
        {
            SDKManager.SendData(SubmitExtendDataType.ROLE_LEVEL_UP);
        }
        Debug.Log(" init guideStep " + Singleton<DataPool>.Instance.acountInfo.guideStep);
        // A guide step above zero goes straight to the main scene. Otherwise the step is set to 1,
        // and needNewGuideCombat picks the next state: true goes to gamsStart, false goes to
        // newBattleGuidefightStart.
        if (Singleton<DataPool>.Instance.acountInfo.guideStep > 0)
		{
			Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart);
		}
		else
		{
            Singleton<DataPool>.Instance.acountInfo.guideStep = 1;
            Debug.LogError("临时跳过 开场动画");
            if (GameMainConfig.Instance.needNewGuideCombat)
            {
                Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart);
            }
            else
            {
                Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.newBattleGuidefightStart);
            }
		}
        // Created and enabled only once, so later reconnects reuse the existing guide manager.
        if (GameMain.Instance.systemGuideMgr == null)
        {
            GameMain.Instance.systemGuideMgr = new SystemGuideTaskMgr();
            GameMain.Instance.systemGuideMgr.OnEnable();
        }
	}

	public override void Reason()
	{

	}

	public override void Act()
	{

	}
}

public class MainScene_gamsStartState : FsmState
{
    /// <summary>
    /// Set by GameStateManager.SwitchState right after the FSM enters this state. It is read in
    /// OnTriggerStart when returning from a fight, then reset to none.
    /// </summary>
    public ResumeMoudle resumeModule = ResumeMoudle.none;
	public override void DoBeforeEntering()
	{
		// Fires when the loaded Main scene's TriggerGameState broadcasts; the scene name passed in
		// is not used.
		Messenger.AddListener<string>(NotiConst.gameLevel_trigger_start.ToString(), OnTriggerStart);
	}

    /// <summary>
    /// Names the screen to reopen in the main scene after a fight.
    /// </summary>
    public enum ResumeMoudle
    {
        none,
        _jiniang,
        _arena,
        _ectype,
        _event,
        _tower,
        _military,
        _Guild,
        _Expedition,
        _BookPanel,
        _Ship
    }
	/// <summary>
	/// Initialises the data models before switching to the main scene and starting the controllers,
	/// then broadcasts main-scene start and picks background music. Last, it reopens a panel based
	/// on which state came before.
	/// </summary>
	public void OnTriggerStart(string name)
	{
		Singleton<ChatModel>.Instance.Init();
		Singleton<FriendModel>.Instance.Init();
		Singleton<GuildModel>.Instance.Init();
        Singleton<PackageModel>.Instance.Init();
        Singleton<ActivityModel>.Instance.Init();
		Singleton<TowerModel>.Instance.Init();
		Singleton<ShipModel>.Instance.Init();
        Singleton<OnlineGiftModel>.Instance.Init();
        Singleton<ServerMessageModel>.Instance.Init();
        UnitySingleton<ExpeditionReadyModel>.Instance.Init();
        Singleton<ActivityGameModel>.Instance.Init();
        Singleton<EctypeModel>.Instance.Init();
        com.lorlatra.battlemodule.PersistentModel.Init();

        Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.MainScene);
		Singleton<ShipCtrl>.Instance.Init();

		Singleton<MainCtrl>.Instance.Init();
		Singleton<TowerCtrl>.Instance.Init();
		Messenger.Broadcast(NotiConst.gameState_mainSceneStart.ToString());
		// Seeds from the truncated run time. Range(0,2) on ints returns 0 or 1, so each of the two
		// main-scene tracks can be chosen.
		UnityEngine.Random.seed = (int)Time.realtimeSinceStartup;
		int randomBg = UnityEngine.Random.Range(0,2);
		Audio.AudioManagerV2.Instance.PlayBgAudio(randomBg == 0 ?  FixAudioDefine.path_mainScene : FixAudioDefine.path_mainScene_V2);

	    // Entering from none, readyLinkPt or gamsStart is logged as an error. Entering from login
	    // or the guide battle opens nothing. Entering from fightStart reopens the screen named by
	    // resumeModule.
	    switch (Singleton<GameStateManager>.Instance.preState)
	    {
	        case GameStateManager.LevelState.none:
	        case GameStateManager.LevelState.readyLinkPt:
	        case GameStateManager.LevelState.gamsStart:
	            Debug.LogError("this ? !!!!!!!!! " + Singleton<GameStateManager>.Instance.preState);
	            break;
	        case GameStateManager.LevelState.readyLinkGameServer:
	        case GameStateManager.LevelState.newBattleGuidefightStart:
	            break;
	        case GameStateManager.LevelState.fightStart:
	            switch (this.resumeModule)
	            {
	                case ResumeMoudle._arena:
	                    GameTools.Open_SubPanel(PANEL_ID.FightDoorPanel, PANEL_ID.MainScene_ArenaPanel);
	                    break;
	                case ResumeMoudle._ectype:
	                    GameTools.Open_SubPanel(PANEL_ID.FightDoorPanel, PANEL_ID.FuBenInitShowPanel);
	                    break;
	                case ResumeMoudle._event:
	                    FightEndToEvent();
	                    break;
	                case ResumeMoudle._tower:
	                    GameTools.Open_SubPanel(PANEL_ID.FightDoorPanel, PANEL_ID.TowerInitShowPanel);
	                    break;
	                case ResumeMoudle._jiniang:
	                    GameTools.OpenPanelIDManage(PANEL_ID.MainScene_SoulPanel, null);
	                    break;
	                case ResumeMoudle._military:
	                    GameTools.Open_SubPanel(PANEL_ID.FightDoorPanel, PANEL_ID.MilitaryMainPanel);
	                    break;
	                case ResumeMoudle._Guild:
	                    GameTools.OpenPanelIDManage(PANEL_ID.GuildPanel, null);
	                    break;
	                case ResumeMoudle._Expedition:
	                    GameTools.Open_SubPanel(PANEL_ID.FightDoorPanel, PANEL_ID.ExpeditionPanel);
	                    break;
	                case ResumeMoudle._BookPanel:
	                    GameTools.OpenPanelIDManage(PANEL_ID.BookPanel, null);
	                    break;
                    case ResumeMoudle._Ship:
                    Singleton<ShipCtrl>.Instance.ShowShipPanel();
                    break;

                }
	            // Cleared so a later entry into the main scene does not reopen the same screen
	            // again.
	            this.resumeModule = ResumeMoudle.none;
	            break;
	        case GameStateManager.LevelState.BossStart:
	            break;
	    }
		Singleton<SceneMgr>.Instance.AddTopMessage();
	}

	/// <summary>
	/// Looks up the event chapter config by the fight's event_id and passes it to the event panel
	/// when that panel casts correctly. It records the chapter in EventModel, then sets
	/// FightDoorPanel's default sub-panel before opening it, so the door panel shows the event
	/// page.
	/// </summary>
	private void FightEndToEvent()
	{
		int eventId = DataPool.shareFightData.readyFightModel.event_id;
		CfgEventChapterVo nextEventVo = StaticDataPool.CfgEventChapterVoDataPool.configs.Find(t => t.id == eventId);
		EventChallengPanel eventPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.EventChallengPanel1] as EventChallengPanel;
		if (eventPanel   != null)
		{
			eventPanel.cfgEventChapterVo = nextEventVo;
		}
		Singleton<EventModel>.Instance.eventId = nextEventVo.id;
		Singleton<EventModel>.Instance.fight_chapter_id = nextEventVo.id;


		FightDoorPanel battlePanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightDoorPanel] as FightDoorPanel;
		battlePanel.default_panelId = PANEL_ID.EventChallengPanel1;
		GameTools.OpenPanelIDManage(PANEL_ID.FightDoorPanel, null);
	}

	/// <summary>
	/// Releases the controllers and models set up in OnTriggerStart and unsubscribes, so a later
	/// re-entry does not register the handler twice.
	/// </summary>
	public override void DoBeforeLeaving()
	{
		Singleton<MainCtrl>.Instance.Release();
		Singleton<ShipCtrl>.Instance.Release();
		Singleton<TowerCtrl>.Instance.Release();
		UnitySingleton<ExpeditionReadyModel>.Instance.Release();
		Singleton<ActivityGameModel>.Instance.Release();
		Messenger.RemoveListener<string>(NotiConst.gameLevel_trigger_start.ToString(), OnTriggerStart);
	}

	public override void Reason()
	{

	}

	public override void Act()
	{

	}

}

/// <summary>
/// Starts the current battle level once the fight scene reports it has loaded.
/// </summary>
public class FightState : FsmState
{
	public override void DoBeforeEntering()
	{
		Messenger.AddListener<string>(NotiConst.gameLevel_trigger_start.ToString(), OnTriggerStart);
	}

	public override void DoBeforeLeaving()
	{

		Messenger.RemoveListener<string>(NotiConst.gameLevel_trigger_start.ToString(), OnTriggerStart);
	}

	public void OnTriggerStart(string name)
	{
        com.lorlatra.battlemodule.CurLevelManager.current.mStart();
        Singleton<SceneMgr>.Instance.AddTopMessage();
	}
	public override void Reason()
	{

	}

	public override void Act()
	{

	}

}

/// <summary>
/// Builds a local guide battle before its scene loads, and starts the level when the scene reports
/// in.
/// </summary>
public class NewBattleGuideState : FsmState
{
    public override void DoBeforeEntering()
    {
        Messenger.AddListener<string>(NotiConst.gameLevel_trigger_start.ToString(), OnTriggerStart);
        // The ready model is rebuilt and marked as locally driven. The enemy name is the text
        // found for code 8074.
        DataPool.shareFightData.readyFightModel = new com.lorlatra.battlemodule.ReadyFightModel();
        DataPool.shareFightData.readyFightModel.isDriverByLocal = true;
        DataPool.shareFightData.readyFightModel.enemyName = GameTools.GetErrCodeText(8074);
		DataPool.shareFightData.fightTimeLimit = 180;
		DataPool.shareFightData.Clear();
        // Order matters here: the left side is filled, the player mother ship is attached, then
        // the right side is filled, and the map index is set last.
        DataPool.shareFightData.InitNewGuideBattle(Singleton<NewBatteGuideModel>.Instance.left_list, true);
        DataPool.shareFightData.leftMotherShip = new com.lorlatra.battlemodule.MotherShipData(SystemDataContant.curMotherShipId, com.lorlatra.battlemodule.GlobalFightConfig.curUseMotherShipSkills.ToArray(), com.lorlatra.battlemodule.SideType.player);
        DataPool.shareFightData.InitNewGuideBattle(Singleton<NewBatteGuideModel>.Instance.right_list, false);
        DataPool.shareFightData.curMapIndex = 1;
    }

    public override void DoBeforeLeaving()
    {
        Messenger.RemoveListener<string>(NotiConst.gameLevel_trigger_start.ToString(), OnTriggerStart);
    }

    public void OnTriggerStart(string name)
    {
        // The scene id is set to ReadyFightScene before the level starts.
        Singleton<SceneMgr>.Instance.current.sceneId = SceneId.ReadyFightScene;
        com.lorlatra.battlemodule.CurLevelManager.current.mStart();
    }
    public override void Reason()
    {

    }

    public override void Act()
    {

    }
}

/// <summary>
/// Only adds the top message once the boss scene loads; the boss fight itself is not started here.
/// </summary>
public class BossStartState : FsmState
{
	public override void DoBeforeEntering()
	{
		Messenger.AddListener<string>(NotiConst.gameLevel_trigger_start.ToString(), OnTriggerStart);
	}
	public void OnTriggerStart(string name)
	{
		Singleton<SceneMgr>.Instance.AddTopMessage();
	}
	public override void Reason()
	{

	}

	public override void Act()
	{

	}

	public override void DoBeforeLeaving()
	{

		Messenger.RemoveListener<string>(NotiConst.gameLevel_trigger_start.ToString(), OnTriggerStart);
	}

}

/// <summary>
/// Starts the current guild fight manager and adds the top message once the guild fight scene
/// loads.
/// </summary>
public class GuildStartState : FsmState
{
	public override void DoBeforeEntering()
	{
		Messenger.AddListener<string>(NotiConst.gameLevel_trigger_start.ToString(), OnTriggerStart);
	}
	public void OnTriggerStart(string name)
	{
        com.lorlatra.battlemodule.CurGuildFightManager.current.mStart();
        Singleton<SceneMgr>.Instance.AddTopMessage();
	}
	public override void Reason()
	{

	}

	public override void Act()
	{

	}

	public override void DoBeforeLeaving()
	{

		Messenger.RemoveListener<string>(NotiConst.gameLevel_trigger_start.ToString(), OnTriggerStart);
	}
}



/// <summary>
/// Owns the FSM. Each state is registered under its LevelState name, and SwitchState relies on
/// those names parsing back to LevelState values.
/// </summary>
public class GameStateManager : Singleton<GameStateManager>
{
	public FsmMgr fsm;
	public enum LevelState
	{
		none, noState = none,
		launch,
		readyLinkPt,
		readyLinkGameServer,
		gamsStart,
		fightStart,
        newBattleGuidefightStart,
        BossStart,
		GuildResWar
	}
	/// <summary>
	/// The LevelState that was current before the latest SwitchState, read by the main-scene state
	/// to decide what to reopen.
	/// </summary>
	public LevelState preState;
	public GameStateManager()
	{
		fsm = new FsmMgr();
		fsm.AddInitState(new noneState() { stateName = LevelState.none.ToString() });
		fsm.AddState(new readyLinkPtState() { stateName = LevelState.readyLinkPt.ToString() });
		fsm.AddState(new readyLinkGameServerState() { stateName = LevelState.readyLinkGameServer.ToString() });
		fsm.AddState(new MainScene_gamsStartState() { stateName = LevelState.gamsStart.ToString() });
		fsm.AddState(new FightState() { stateName = LevelState.fightStart.ToString() });
        fsm.AddState(new NewBattleGuideState() { stateName = LevelState.newBattleGuidefightStart.ToString() });
        fsm.AddState(new BossStartState() { stateName = LevelState.BossStart.ToString() });
		fsm.AddState(new GuildStartState() { stateName = LevelState.GuildResWar.ToString() });

	}

	public void EnterDefaultState()
	{
        
        SwitchState(LevelState.launch);
	}

	/// <summary>
	/// Captures preState from the current state's name before switching, since the switch replaces
	/// curState. Each target then loads its scene.
	/// </summary>
	public void SwitchState(LevelState newState, params object[] args)
	{
		preState = (LevelState)Enum.Parse(typeof(LevelState), fsm.curState.stateName);
		fsm.SwitchState(newState.ToString());
		switch (newState)
		{
			case LevelState.launch:
				LoadManager.LoadSceen("PlatformScene", false);
				break;
			case LevelState.gamsStart:
                MainScene_gamsStartState.ResumeMoudle resumModuel;
                // With no args the main scene reopens nothing; otherwise args[0] must be a
                // ResumeMoudle value.
                if (args == null || args.Length == 0)
                {
					resumModuel = MainScene_gamsStartState.ResumeMoudle.none;
                }
                else
                {
					resumModuel = (MainScene_gamsStartState.ResumeMoudle)args[0];
                }
                // After the switch, curState is the main-scene state, so the resume module is
                // stored there before its scene loads and triggers it.
                var mianScene = fsm.curState as MainScene_gamsStartState;
                mianScene.resumeModule = resumModuel;
				LoadManager.LoadSceen("Main" , true);
				break;
			case LevelState.fightStart:
				LoadManager.LoadSceen("fight_LogicV2", true);
				break;
            case LevelState.newBattleGuidefightStart:
                LoadManager.LoadSceen("startPlot", true);
                break;
            case LevelState.BossStart:
				LoadManager.LoadSceen("BossScene_Logic", true);
				break;
			case LevelState.GuildResWar:
				LoadManager.LoadSceen("guild_fight", true);
				break;
		}
	}

	/// <summary>
	/// deltaTime is not passed on; FSM updates take no time value.
	/// </summary>
	public void Update(float deltaTime)
	{
		fsm.Update();
	}
}



/// <summary>
/// Placed in a scene so that, once the scene finishes loading, the current state's OnTriggerStart
/// runs with levelName.
/// </summary>
public class TriggerGameState : MonoBehaviour
{
    public string levelName;

    void OnLevelWasLoaded(int level)
    {
        Messenger.Broadcast<string>(NotiConst.gameLevel_trigger_start.ToString(), levelName);
    }
}









/// <summary>
/// Shows two exchange tabs, each opening its own sub-panel and sending its data request. page
/// remembers the open tab so FreshPage can reload it.
/// </summary>
public class ActivityPanel2 : MonoBehaviour
{
    public SelectGroup group;
    public SelectBtn[] btns;
    PanelUnit panel;

    List<bool> list = new List<bool>();

    public GameObject[] budy;
    private int page = 1;

    void Awake()
    {
        // Subscribed in Awake and removed in OnDestroy, so a global close request reaches this
        // panel even while it is disabled.
        GameMain.Instance.evt.AddListener(NotiConst.CLOSEPANEL, ClosePanel);
    }
    void Start()
    {
        if (group != null)
        {
            // Starts on tab 1, then requests all activity packs.
            group.SetIndex(1);
            group.callBack = ChangeIndex;
        }
        Core.GGameMsgProcess.GetInstance().SendGetAllActivityPack();
    }
    void OnEnable()
    {
        
    }

    /// <summary>
    /// Closes any open sub-panel so it is not left open after this panel is hidden.
    /// </summary>
    void OnDisable()
    {
        if (panel != null)
        {
            GameTools.ClosePanelIDManage(panel.panelId);
            panel = null;
        }
    }

    public void FreshPage()
    {
        ChangeIndex(page);
    }

    /// <summary>
    /// Closes the open sub-panel first, then this panel itself.
    /// </summary>
    void ClosePanel(object obj)
    {
        if (panel != null)
        {
            GameTools.ClosePanelIDManage(panel.panelId);
            panel = null;
        }
        GameTools.ClosePanelIDManage(PANEL_ID.ActivityPanel2);
    }

    /// <summary>
    /// Closes the current sub-panel, opens the one for the tab, and sends that tab's request. Any
    /// id other than 1 or 2 only closes the current sub-panel and leaves page and panel as they
    /// were.
    /// </summary>
    void ChangeIndex(int id)
    {
        if (panel != null)
        {
            GameTools.ClosePanelIDManage(panel.panelId);
        }

        PANEL_ID type = PANEL_ID.Activity_LimitedTime_Exchange;
        switch (id)
        {
            case 1:
                page = 1;
                type = PANEL_ID.Activity_LimitedTime_Exchange;
                panel = GameTools.OpenPanelIDManage(type, null);
                Core.GGameMsgProcess.GetInstance().SendTimeExchangeMessage();
                break;
            case 2:
                page = 2;
                type = PANEL_ID.Activity_Exclusive_Exchange;
                panel = GameTools.OpenPanelIDManage(type, null);
                Core.GGameMsgProcess.GetInstance().SendActExclusiveExchangeMessage();
                break;
        }
    }

    void OnDestroy()
    {
        GameMain.Instance.evt.RemoveListener(NotiConst.CLOSEPANEL, ClosePanel);
    }
}
