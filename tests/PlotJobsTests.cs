using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// Jobs 54 and 55 of issue 29: the new player's guided battle (scene startPlot) reached from a role of guide step 0.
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

    // Job 55: guide step 0 leads to the startPlot scene and its synopsis (juqing); skipping it starts the local fight:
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

            Click("juqing/btnSkip");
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
