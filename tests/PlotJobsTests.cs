using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// The new player's guided battle (scene startPlot) reached from a role of guide step 0.
[Collection("Player")]
public class PlotJobsTests
{
    // As TestGame.EnterMainScene, but the role reply (2010) carries guide step 0, the step of a new player.
    void EnterAsNewPlayer()
    {
        LogIn(0,
            new CacheUnit() { optType = 1, roler = new CacheRoler() { nickname = "Ann", level = 1 } },
            new CacheUnit() { optType = 1, ship = new CacheShip() { id = 7, shipId = 19501, level = 1, skillFieldUnlock = { 1, 0, 0 }, skillId = { 0, 0, 0 }, equipId = { 0, 0, 0, 0 } } });
        Player.Step(30 * 8);
    }

    // Guide step 0 leads to the startPlot scene and its synopsis (juqing); skipping it starts the local fight:
    // the guide's three heroines a side, the player's mothership with the fight's four skills, and the fight panels,
    // which read a mothership on each side.
    [Fact]
    public void NewPlayerGuideBattleStartsAfterTheSynopsisSkip()
    {
        EnterAsNewPlayer();
        try
        {
            Assert.Equal(GameStateManager.LevelState.newBattleGuidefightStart.ToString(), Singleton<GameStateManager>.Instance.fsm.curStateName);
            Assert.True(DataPool.shareFightData.readyFightModel.isDriverByLocal);
            Assert.Equal(CurLevelState.Ready.ToString(), CurNewBattleGuideStateManagerV2.Instance.fsm.curState.stateName);

            Click("2DUI/juqing/goSyn/btnSkip");
            Player.Step(30);

            Assert.Equal(CurLevelState.Fight.ToString(), CurNewBattleGuideStateManagerV2.Instance.fsm.curState.stateName);
            Assert.Equal((3, 3), (DataPool.shareFightData.leftArmyData.Count, DataPool.shareFightData.rightArmyData.Count));
            Assert.Equal(4, DataPool.shareFightData.leftMotherShip.skills.Length);
            Assert.NotNull(DataPool.shareFightData.rightMotherShip);
            Assert.True(Panel(PANEL_ID.FightControlPanel).isVisable);
            Assert.True(Panel(PANEL_ID.MotherShipPanel).isVisable);

            // The guide's one step (cgf_firtfight row 1): when heroine 3101 first strikes, the fight stops on her tip
            // (cfg_errcode 100332); the tip closes by itself, the guide ends and the new player goes on to the hub.
            BattleGuideTipPanel tip = null;
            for (int i = 0; i < 300 && tip == null; i++)
            {
                Player.Step(1);
                tip = Object.FindObjectOfType<BattleGuideTipPanel>();
            }
            Assert.NotNull(tip);
            Assert.Equal(0f, Time.timeScale);
            Assert.Equal(GameTools.GetErrCodeText(100332), tip.selectMgr.curStar.transform.Find("dialogueText").GetComponent<UILabel>().text);
            for (int i = 0; i < 30 * 20 && Singleton<GameStateManager>.Instance.fsm.curStateName != GameStateManager.LevelState.gamsStart.ToString(); i++)
                Player.Step(1);
            Assert.Equal(GameStateManager.LevelState.gamsStart.ToString(), Singleton<GameStateManager>.Instance.fsm.curStateName);
            // Leave the fight scene while the guide's level manager still stands, as its panels' Release expects.
            Singleton<SceneMgr>.Instance.current.ReleaseScene();
        }
        finally
        {
            Time.timeScale = 1f;
            Close();
        }
    }
}

// A stage's battle-start dialogue (cfg_story_dialog) and pre-war plot (cfg_ectype_plot → cfg_animation_plot →
// JggPlotData/<file>.jpd), reached from the campaign's fight button.
[Collection("Player")]
public class PlotPlayJobsTests
{
    const string Plot = "JggPlotPanel(Clone)";

    // The hub (60 energy, stage 101 at 3 stars, 102 at 2, soul 501), chuzhengB, chapter 1, the level's fight button
    // (easy): the ready scene, where the dialogue and the plot start.
    static void ReadyForLevel(int ectypeId)
    {
        EnterMainScene(new CacheUnit() { optType = 2, roler = new CacheRoler() { energy = 60 } },
            new CacheUnit() { optType = 1, ectype = new CacheEctype() { ectypeId = 102, star = 2 } },
            new CacheUnit() { optType = 1, soul = new CacheSoul() { id = 501, soulId = 3101, level = 10, quality = 1, equips = "0,0,0,0,0,0",
                skill_lv_1 = 1, skill_lv_2 = 1, skill_lv_3 = 1, skill_lv_4 = 1, skill_lv_5 = 1 } });
        CacheResponse cache = new CacheResponse();
        cache.cache.Add(new CacheUnit() { optType = 2, ship = new CacheShip() { id = 7, durable = 800 } });
        Reply(2015, cache);
        GameTools.getPersistInstance(false, PersistentModel.GetIdentity(PersistentModel.Kind.fightingOutside)).ResetAllMarixUnit();
        // The role reply carries the claimed star boxes (none yet).
        Singleton<DataPool>.Instance.acountInfo.chapterStarRec = "[]";
        UICamera.Click(HubButton("chuzhengB"));
        Click("MainScene/FightDoor(Clone)/center/ScrollCenter/Grid/0/chapterBg");
        Player.Step();
        Click("MainScene/BATTLE_ECTYPEPanel(Clone)/grid[1]/" + ectypeId + "/btn");
        Click("MainScene/EctypeChallengePanel(Clone)/GameObject/bg/selectModeMgr/easy_challenge");
        Click("MainScene/EctypeChallengePanel(Clone)/btnKaizhan");
        for (int i = 0; i < 30 * 20 && Program.Find("ReadyFightScene/SelectHeroPanelV2(Clone)") == null; i++)
            Player.Step();
        Player.Step(30);
    }

    // Back from the ready scene to the chapter, which leaves the ready state and releases its panels' listeners.
    static void LeaveReadyScene()
    {
        Click("ReadyFightScene/SelectHeroPanelV2(Clone)/back_btn");
        for (int i = 0; i < 30 * 20 && !(Singleton<SceneMgr>.Instance.current is MainScene); i++)
            Player.Step();
        Player.Step(30);
    }

    static string Text(string path)
    {
        GameObject go = Program.Find(path);
        return go == null ? null : go.GetComponent<UnityEngine.UI.Text>().text;
    }

    // Stage 103 has no stars: its two battle-start lines come first (a tap shows the whole line, the next closes it;
    // skip asks, then ends the dialogue); then the plot of file 1303 node 1 plays an aside and two lines, each tap on
    // the background going on; at its end the panel goes and the ready scene goes on to the attack (61).
    [Fact]
    public void ZeroStarStageTalksThenPlaysItsPlotThenFights()
    {
        ReadyForLevel(103);
        try
        {
            BattleBossDiaglo line = Last<BattleBossDiaglo>();
            Assert.Equal("Aria", Program.Find("ReadyFightScene/Boss_dialog(Clone)/left_NPC/NpcNameText").GetComponent<UILabel>().text);
            Click("ReadyFightScene/Boss_dialog(Clone)/bg");
            Assert.Equal("Enemy squads hold the third stage. Stay close to me.", line.contentLabel.text);
            Click("ReadyFightScene/Boss_dialog(Clone)/bg");
            Player.Step(2);
            Assert.Equal("Brina", Program.Find("ReadyFightScene/Boss_dialog(Clone)/right_NPC/NpcNameText").GetComponent<UILabel>().text);
            Assert.Null(Program.Find(Plot));

            Click("ReadyFightScene/Boss_dialog(Clone)/skipBtHK");
            Player.Step();
            Assert.Equal("1-3  Short story", Last<BossDialogSkip>().transform.Find("t1").GetComponent<UILabel>().text);
            Click("ReadyFightScene/Boss_dialog_skip(Clone)/sureBtn");
            Player.Step(2);
            Assert.Null(Last<BattleBossDiaglo>());
            Assert.Equal("Stage 1-3. Smoke rises over the old fortress.", Text(Plot + "/Aside/Text"));
            Click(Plot + "/di");
            Player.Step(2);
            Assert.Equal(("Brina", "Their guns cover the whole bay."), (Text(Plot + "/Dialogs/Dialog_Left(Clone)/Name"), Text(Plot + "/Dialogs/Dialog_Left(Clone)/Content")));
            Assert.Null(Program.Find(Plot + "/Aside"));
            Click(Plot + "/di");
            Player.Step(2);
            Assert.Equal("Then we go in under them.", Text(Plot + "/Dialogs/Dialog_Right(Clone)/Content"));
            Click(Plot + "/di");
            Player.Step(2);
            Assert.Null(Program.Find(Plot));
            Assert.False(PlotNodeManager.Instance.IsTask());

            Click("ReadyFightScene/SelectHeroPanelV2(Clone)/view[2]/heroGrid/501 : 3101 :  Aria");
            Click("ReadyFightScene/SelectHeroPanelV2(Clone)/btn_fighting");
            Player.Step();
            Assert.Equal(103, ReadRequest<AtkEctypeRequest>(61).ectypeId);
            LeaveReadyScene();
        }
        finally
        {
            Time.timeScale = 1f;
            Close();
        }
    }

    // Stage 102 has won stars: its battle-start line is left out, and with no pre-war plot (prewarPlot 0) the ready
    // scene goes straight on to the attack.
    [Fact]
    public void StarredStageWithoutPlotGoesStraightOn()
    {
        ReadyForLevel(102);
        try
        {
            Assert.Single(StaticDataPool.configStoryDialogPool.GetListVoBySceneIdAndResponseType(102, DialResponseType.dialResponseBattleStart));
            Assert.Null(Last<BattleBossDiaglo>());
            Assert.Null(Program.Find(Plot));
            Assert.False(PlotNodeManager.Instance.IsTask());
            Click("ReadyFightScene/SelectHeroPanelV2(Clone)/view[2]/heroGrid/501 : 3101 :  Aria");
            Click("ReadyFightScene/SelectHeroPanelV2(Clone)/btn_fighting");
            Assert.Equal(102, ReadRequest<AtkEctypeRequest>(61).ectypeId);
            LeaveReadyScene();
            Assert.True(Panel(PANEL_ID.FuBenInitShowPanel).isVisable);
        }
        finally
        {
            Close();
        }
    }

    // File 1205: node 1 (music, Aria's model, a camera shot and an aside, then two lines) hands on to node 2 by its one
    // choice, and onComplete fires once at the end; Pause holds a fragment, Continue lets its time run on. A file or
    // node id that is missing calls onComplete at once and returns false, also right after another file has played;
    // a node with no fragments plays and ends at once.
    [Fact]
    public void PlotNodesPlayInOrderAndAMissingPlotEndsAtOnce()
    {
        Start();
        int done = 0;
        Assert.True(PlotNodeManager.Instance.Play("1205", 1, () => done++));
        Player.Step(2);
        Assert.Equal("Chapter 1. The fleet leaves the harbor at dawn.", Text(Plot + "/Aside/Text"));
        Assert.Equal("idle", Program.Find(Plot + "/Camera/Control/Fix/3101(Clone)").GetComponent<SkeletonAnimation>().AnimationName);
        Assert.NotNull(Program.Find(Plot + "/Audios/sea"));
        PlotNodeManager.Instance.Pause();
        Player.Step(30 * 4);
        PlotNodeManager.Instance.Continue();
        Player.Step(2);
        Assert.Equal("Chapter 1. The fleet leaves the harbor at dawn.", Text(Plot + "/Aside/Text"));

        // Left alone, the fragment ends after its 3 seconds (auto-play); a tap on the background ends the next ones.
        Player.Step(30 * 3);
        Assert.Equal("Captain, the scouts report enemy squads ahead.", Text(Plot + "/Dialogs/Dialog_Left(Clone)/Content"));
        Click(Plot + "/di");
        Player.Step(2);
        Assert.Equal("Hold formation. We strike at first light.", Text(Plot + "/Dialogs/Dialog_Right(Clone)/Content"));
        Click(Plot + "/di");
        Player.Step(2);
        Assert.Equal("Understood. All ships, forward!", Text(Plot + "/Dialogs/Dialog_Left(Clone)/Content"));
        Assert.Equal(0, done);
        Click(Plot + "/di");
        Player.Step(2);
        Assert.Equal(1, done);
        Assert.Null(Program.Find(Plot));

        Assert.False(PlotNodeManager.Instance.Play("9999", 1, () => done++));
        Assert.Equal(2, done);
        Assert.False(PlotNodeManager.Instance.IsTask());
        Assert.False(PlotNodeManager.Instance.Play("1205", 5, () => done++));
        Assert.Equal(3, done);

        // A node with no fragments and no choice ends at once, as after its last fragment.
        PlotNodeManager.Instance.AddPlotData("empty", new JggPlotData.PlotData() { plotList = { new JggPlotData.OnePlotNode() { id = 1 } } });
        Assert.True(PlotNodeManager.Instance.Play("empty", 1, () => done++));
        Assert.Equal(4, done);
        Assert.False(PlotNodeManager.Instance.IsTask());
    }
}
