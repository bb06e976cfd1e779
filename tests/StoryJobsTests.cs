using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// The system guide's steps (cfg_Guide) from the role's guideStep, the saved step, and the skip.
[Collection("Player")]
public class StoryJobsTests
{
    // As TestGame.EnterMainScene, with the role reply's guideStep: role 10086, level 12, ship 7, ectype 101, the hub.
    void EnterWithGuideStep(int guideStep)
    {
        LogIn(guideStep,
            new CacheUnit() { optType = 1, roler = new CacheRoler() { nickname = "Ann", level = 12 } },
            new CacheUnit() { optType = 1, ship = new CacheShip() { id = 7, shipId = 19501, level = 1, skillFieldUnlock = { 1, 0, 0, 0 }, skillId = { 0, 0, 0, 0 }, equipId = { 0, 0, 0, 0 } } },
            new CacheUnit() { optType = 1, ectype = new CacheEctype() { ectypeId = 101, star = 3 } });
        Player.Step(30 * 5);
        // The role reply carries the claimed star boxes (none).
        Singleton<DataPool>.Instance.acountInfo.chapterStarRec = "[]";
    }

    // At step 1 the guide masks the hub and leads to chuzhengB with the step's text; its click opens the
    // chapters, and the next step, of another GoToId, is saved first (19 {guideStep 2}); on the reply (2019) the
    // next step's tip shows over the chapters.
    [Fact]
    public void GuideStepLeadsToItsButtonAndSavesTheNextStep()
    {
        EnterWithGuideStep(1);
        // The step's task masks the hub and moves the button onto its panel a frame after it makes the panel (the
        // hub shown again at the start enters the step anew).
        for (int i = 0; i < 30 * 3 && Program.Find("MainScene/GuideClickPanel(Clone)/chuzhengB") == null; i++)
            Player.Step();
        GuideClickPanel guide = Last<GuideClickPanel>();
        Assert.Equal(GameTools.GetErrCodeText(100331), guide.txtDialog.text);
        Assert.Same(guide.transform, Program.Find("MainScene/GuideClickPanel(Clone)/chuzhengB").transform.parent);

        Click("MainScene/GuideClickPanel(Clone)/chuzhengB");
        Assert.True(Panel(PANEL_ID.FightDoorPanel).isVisable);
        SaveGuideStepRequest save = ReadRequest<SaveGuideStepRequest>(19);
        Assert.Equal((2, 0), (save.guideStep, save.guideSkip));
        Player.Step();
        Assert.Null(Last<GuideTipPanel>());
        UnitySingleton<LoginNetLogicHandler>.Instance.HandleLogic(2019, 0, new byte[0]);  // the reply has an empty body
        Player.Step(5);
        Assert.Equal(2, Singleton<DataPool>.Instance.acountInfo.guideStep);
        Assert.NotNull(Last<GuideTipPanel>());
        Close();
    }

    // A tip's text: a colour tag is revealed whole, also the colour reset that ends the text.
    [Fact]
    public void GuideTipRevealsATextEndingInATag()
    {
        EnterWithGuideStep(1);
        GameObject go = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, FixTool.GetArrStringToString(UI.systemPanelPath, "/", UI.GuideTipPanel));
        GuideTipPanel tip = go.GetComponent<GuideTipPanel>();
        tip.Show("1#Bram#Hi [00ff00]Ann[-]", 0);
        Player.Step(30 * 10);
        Assert.True(tip.IsFinishShow());
        Assert.Equal("Hi [00ff00]Ann[-]", tip.txtWalk.text);
        Close();
    }

    // Skip: the guide's skip button, shown after a while without a click, asks to confirm; the skip saves
    // the step with the skip flag and jumps to the first step of a higher opening level (3, level 15): the role
    // (level 12) gets no more guide, the confirmation closes, and the hub's button is given back.
    [Fact]
    public void SkipJumpsToTheNextLevelsFirstStep()
    {
        EnterWithGuideStep(1);
        for (int i = 0; i < 30 * 3 && Program.Find("MainScene/GuideClickPanel(Clone)/skipBtnHk") == null; i++)
            Player.Step();
        Click("MainScene/GuideClickPanel(Clone)/skipBtnHk");
        Player.Step();
        ConfirmPanel confirm = Last<ConfirmPanel>();
        UICamera.Click(confirm.btnOK);
        SaveGuideStepRequest save = ReadRequest<SaveGuideStepRequest>(19);
        Assert.Equal((2, 1), (save.guideStep, save.guideSkip));
        Assert.Equal(3, Singleton<DataPool>.Instance.acountInfo.guideStep);
        UnitySingleton<LoginNetLogicHandler>.Instance.HandleLogic(2019, 0, new byte[0]);  // the reply has an empty body
        Player.Step(5);
        Assert.Null(Last<GuideClickPanel>());
        Assert.Null(Last<GuideTipPanel>());
        Assert.Null(Last<ConfirmPanel>());
        Assert.Equal("MainUI2(Clone)", HubButton("chuzhengB").transform.parent.name);
        Close();
    }
}
