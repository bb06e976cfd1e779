/*
 * Level manager for the scripted guide battle. It forwards state queries and state switches to
 * CurNewBattleGuideStateManagerV2, and once mStart sets start it ticks the battle systems every
 * frame. At fight start it locks parts of the UI and units and hands control to a GuideTaskMgr.
 * When that manager signals that all tasks are done, OnGuideFinish restores normal speed, releases
 * the manager and switches to endBattle.
 */
using com.lorlatra.battlemodule;
using System.Collections.Generic;
using System;

public class CurNewBattleGuideManager : com.lorlatra.battlemodule.CurLevelManager
{

    public string strGuideBGMusicName = "80";

    public string strGuideBattleMusicName = "30";

    public UnityEngine.GameObject goSyn;

    public UnityEngine.GameObject[] goSynopsis;

    public UnityEngine.AudioSource[] goAudio;

    public UIButton btnSkip;

    public GuideTaskMgr taskMgr;

    public override CurLevelState curLevelState
    {
        get
        {
            // The FSM's current state name must match a CurLevelState member exactly; otherwise
            // Enum.Parse throws ArgumentException.
            return (CurLevelState)Enum.Parse(typeof(CurLevelState), CurNewBattleGuideStateManagerV2.Instance.fsm.curState.stateName);
        }
    }

    public override void SwitchState(CurLevelState curNewLevelState, params object[] args)
    {
        CurNewBattleGuideStateManagerV2.Instance.SwitchState(curNewLevelState, args);
    }

    public override void mStart()
    {
        start = true;

        // Listeners on the shared start signal run before the battle managers below are
        // initialised.
        if (GameTools.startSignal != null) GameTools.startSignal();
        UnityEngine.Debug.Log(" CurNewBattleGuideManager Start");
        com.lorlatra.battlemodule.SkillManager.Instance.Init();
        SkillEffectMgr.Instance.Init();
        DebuffMgr.Instance.Init();
        BuffMgr.Instance.Init();
        CurNewBattleGuideStateManagerV2.Instance.EnterDefaultState();
        // The guide battle runs at double speed; CurNewBattleFightState.OnGuideFinish sets it back.
        UnityEngine.Time.timeScale = FixSystemDataContant.gameTwoSpeed;
    }

    public override void Update()
    {
        // No state machine, army or skill update happens until mStart has run.
        if (!start) return;
        CurNewBattleGuideStateManagerV2.Instance.Update();
        com.lorlatra.battlemodule.ArmyManager.Current.mUpdate();
        com.lorlatra.battlemodule.SkillManager.Instance.Update();
        SkillEffectMgr.Instance.Update();
    }


    public override void OnBeforefight()
    {
        fightLogicStart = false;
        isOver = false;
        curIndex = 0;
        maxIndex = 4;
    }

    public void OnFightStart()
    {
        // Both panel lookups use an as cast, so a panel of another type yields null and the next
        // member access throws.
        FightControlPanel panel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel] as FightControlPanel);

        panel.CloseNetBattleBtn();
        panel.leftName.text = GameTools.GetErrCodeText(8073);
        BgControl.current.GetComponent<UnityEngine.Collider>().enabled = false;
        MotherShipPanel sp = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MotherShipPanel] as MotherShipPanel);
        sp.curSkillButtons.ForEach(t => t.GetComponent<UnityEngine.Collider>().enabled = false);
        sp.basePanel.toggle[0].gameObject.SetActive(false);

        // Indexes 0 and 1 are the two sides. Every normal control on both sides gets the two flags
        // before any guide task is entered.
        for (int i = 0; i < 2; i++)
        {
            List<ArmyControlV2> armyList = ArmyManager.Current.sides[i].allArmyList;
            foreach (ArmyControlV2 item in armyList)
            {
                foreach (NormalControl temp in item.nomalControlList)
                {
                    temp.isdeadByOther = true;
                    temp.skillOnlyByOther = true;
                }
            }
        }


        // A new task manager is created on each fight start and released again in OnGuideFinish.
        taskMgr = new GuideTaskMgr();
        taskMgr.Start();
        taskMgr.StartGuide();
        taskMgr.ExecuteNextGuide();
        taskMgr.finishAllSignal += OnGuideFinish;

        fightLogicStart = true;
    }

    /// <summary>
    /// 当战斗引导结束
    /// </summary>
    public void OnGuideFinish()
    {
        UnityEngine.Debug.Log(" 当战斗引导结束 ");

        // Returns the game to normal speed from the doubled speed that mStart set.
        UnityEngine.Time.timeScale = FixSystemDataContant.gameOneSpeed;

        // Unsubscribing before OnDestory and clearing the field leave the finished manager with no
        // path back into this level.
        taskMgr.finishAllSignal -= OnGuideFinish;
        taskMgr.OnDestory();
        taskMgr = null;

        SwitchState(CurLevelState.endBattle);
    }

    public bool fightLogicStart = false;

    public bool isOver = false;
    public int curIndex = 0;
    public int maxIndex = 4;
}
