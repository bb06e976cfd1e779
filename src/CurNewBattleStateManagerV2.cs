/*
 * Runs the tutorial battle as a state machine. Ready plays a story panel and switches to Fight
 * when it finishes. Fight prepares persistent data and morale, spawns the armies and starts them,
 * locks most controls, then runs a guide task manager that Reason advances on a 2-second real-time
 * timer. When the guide finishes, the machine goes straight to ReallyEnd, which returns to the
 * start game state. Every state casts CurLevelManager.current to CurNewBattleGuideManager, so the
 * current manager must be one.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

/***** CurNewBattleReadyState *****/
public class CurNewBattleReadyState : FsmState
{
    /// <summary>
    /// The direct cast throws if the current manager is not a CurNewBattleGuideManager.
    /// </summary>
    public override void DoBeforeEntering()
    {
        Debug.Log(" 开始剧情动画 ");

        var guidMgr = (CurNewBattleGuideManager)CurLevelManager.current;
        Audio.AudioManagerV2.Instance.PlayBgAudio(guidMgr.strGuideBGMusicName);

        GameObject juqing = GameTools.AddChildInitialize(GameObject.Find("2DUI"), UI.JuqingPath);
        juqing.name = "juqing";

        var juQingPanel = juqing.GetComponent<JuQingPanel>();
        juQingPanel.finishSignal += OnFinish;
        juQingPanel.mStart();
    }

    public void OnFinish(JuQingPanel juQingPanel)
    {
        // Releases any time event tied to mStart and unhooks this handler before moving to Fight,
        // so the story panel cannot restart or report again.
        RealTimeEventManager.Instance.ReleaseTimeEvent( juQingPanel.mStart, null);
        juQingPanel.finishSignal -= OnFinish;
        Debug.Log(" 剧情动画结束 ");
        CurNewBattleGuideStateManagerV2.Instance.SwitchState(CurLevelState.Fight);
    }

    public override void Reason()
    {

    }

    public override void Act()
    {

    }
}

public class CurNewBattleFightState : FsmState
{
    /// <summary>
    /// -1 means no timer is running; OnFightStart sets it and NextTaskAfterTime clears it.
    /// </summary>
    float startTime = -1f;
    float intervalTime = 2f;
    public override void DoBeforeEntering()
    {
        var guidMgr = (CurNewBattleGuideManager)CurLevelManager.current;
        Audio.AudioManagerV2.Instance.PlayBgAudio(guidMgr.strGuideBattleMusicName);



        DataPool.shareFightData.persistentData = GameTools.getPersistInstance();
        DataPool.shareFightData.persistentData.modelData._curSelectMotherShip = Singleton<ShipMgr>.Instance.GetByIndex(0).dbId;

        DataPool.shareFightData.leftMotherShip._curMorale = 260f;

        Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.FightScene, null);

        Messenger.Broadcast(FixNotiConst.Fight_StartFight);

        ArmyManager.Current.SpawnArmyAsync(SideType.left, DataPool.shareFightData.leftArmyData.ToArray(), OnArmySpawnFinish);
    }

    private void OnArmySpawnFinish()
    {
        ArmyManager.Current.SpawnArmys(SideType.right, DataPool.shareFightData.rightArmyData.ToArray());

        // Only the left mother ship is spawned, unlike the regular Fight state, which spawns both.
        ArmyManager.Current.SpawnShip(new MotherShipData[] { DataPool.shareFightData.leftMotherShip });

        // The driver starts at once here, with no 2-second delay as in the regular level.
        ArmyManager.Current.StartDriver();

        mDataPool.Instance.SwitchState(CurDataPoolState.fight);

        OnFightStart();

        
    }

    /// <summary>
    /// Locks the battle for the tutorial. It disables background and skill-button colliders, hides
    /// the first base-panel button, and flags every control on both sides as dying and casting only
    /// by other means. It then creates and starts the guide, subscribes to its finish and starts
    /// the step timer.
    /// </summary>
    public void OnFightStart()
    {
        var fightPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel] as FightControlPanel;
        fightPanel.CloseNetBattleBtn();
        fightPanel.leftName.text = GameTools.GetErrCodeText(8018);

        BgControl.current.GetComponent<Collider>().enabled = false;
        var MSPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MotherShipPanel] as MotherShipPanel;
        MSPanel.curSkillButtons.ForEach(t => t.GetComponent<Collider>().enabled = false);

        // 隐藏退出按钮
        MSPanel.basePanel.btns[0].gameObject.SetActive(false);

        //攻击限制
        for (int i = 0; i < 2; i++)
        {
            foreach (var army in ArmyManager.Current.sides[i].allArmyList)
            {
                foreach (var nc in army.nomalControlList)
                {
                    nc.isdeadByOther = true;
                    nc.skillOnlyByOther = true;
                }
            }
        }

        var initData = CurLevelManager.current as CurNewBattleGuideManager;

        initData.taskMgr = new GuideTaskMgr();

        initData.taskMgr.Start();
        initData.taskMgr.StartGuide();

        initData.taskMgr.finishAllSignal += OnGuideFinish;

        initData.fightLogicStart = true;

        startTime = Time.realtimeSinceStartup;
    }



    /// <summary>
    /// Called from Reason on each tick and fires once per timer. Started at 10.0 s, the next guide
    /// step runs on the first tick after 12.0 s, and startTime then returns to -1.
    /// realtimeSinceStartup ignores timeScale, so speed changes do not affect the delay.
    /// </summary>
    private void NextTaskAfterTime()
    {
        if (startTime == -1f) return;
        if (startTime + intervalTime < Time.realtimeSinceStartup)
        {
            startTime = -1f;
            var initData = CurLevelManager.current as CurNewBattleGuideManager;
            initData.taskMgr.ExecuteNextGuide();
        }
    }

    /// <summary>
    /// Sets the guide's double speed back to one, then unhooks and disposes of the guide task
    /// manager before ending. The tutorial goes straight to ReallyEnd and skips End.
    /// </summary>
    public void OnGuideFinish()
    {
        Debug.Log(" 当战斗引导结束 ");

        Time.timeScale = FixSystemDataContant.gameOneSpeed;
        var initData = CurLevelManager.current as CurNewBattleGuideManager;
        initData.taskMgr.finishAllSignal -= OnGuideFinish;
        initData.taskMgr.OnDestory();
        initData.taskMgr = null;
        CurNewBattleGuideStateManagerV2.Instance.SwitchState(CurLevelState.ReallyEnd);
    }

    public override void Reason()
    {
        NextTaskAfterTime();
    }

    public override void Act()
    {

    }


}

public class CurNewBattleEndState : FsmState
{
    /// <summary>
    /// Broadcasts Fight_End and calls levelToEndSignal if one is set; no scene is switched here.
    /// </summary>
    public override void DoBeforeEntering()
    {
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

public class CurNewBattleReallyEndState : FsmState
{
    /// <summary>
    /// Returns to the start game state without a resume module, unlike the regular level's
    /// ReallyEnd.
    /// </summary>
    public override void DoBeforeEntering()
    {
        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart);
    }

    public override void Reason()
    {

    }

    public override void Act()
    {

    }
}
