using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// The switch to the Main scene, the hub's panels, a request from the hub and its reply.
public class MainJobsTests
{
    // The cache ends the login, the state turns to gamsStart, the Main scene registers its 183 panels and
    // MainUI shows the role's name, level, VIP and id.
    [Fact]
    public void CacheSwitchesToTheMainSceneAndMainUIShowsTheRole()
    {
        MainUI hub = EnterMainScene();
        GameStateManager states = Singleton<GameStateManager>.Instance;
        Assert.Equal("gamsStart", states.fsm.curStateName);
        Assert.Equal(GameStateManager.LevelState.readyLinkGameServer, states.preState);
        Assert.Equal("Main", LoadManager.CurReadyLoadLevelName);
        Assert.IsType<MainScene>(Singleton<SceneMgr>.Instance.current);
        Assert.Equal(183, Singleton<SceneMgr>.Instance.current.panels.Count);
        Assert.True(hub.isVisable);
        Assert.Equal(new[] { "12", "Ann", "ID:10086", "VIP LV 3" },
            new[] { hub.basePanel.label[0].text, hub.basePanel.label[1].text, hub.basePanel.label[2].text, hub.basePanel.label[3].text });
        Close();
    }

    // A hub button opens its panel over the hub (same layer: the hub hides), the panel's back button closes
    // it and the hub shows again; below the level of cfg_const the button only shows the const's tip.
    [Fact]
    public void HubButtonsOpenAndClosePanelsBehindTheLevelGate()
    {
        MainUI hub = EnterMainScene();
        UICamera.Click(HubButton("genakuB"));
        PanelUnit bag = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_BagPanel];
        Assert.True(bag.isVisable);
        Assert.False(hub.isVisable);
        Assert.Same(bag, GameTools.subModules[GameTools.subModules.Count - 1]);

        UICamera.Click(System.Array.Find(bag.basePanel.btns, b => b.name == "fanghuiB"));
        Assert.False(bag.isVisable);
        Assert.Null(bag.mRoot);
        Assert.True(hub.isVisable);
        Assert.Single(GameTools.subModules);

        // Role level 12: the ranking (const 5, level 8) opens, the guild (const 31, level 15) does not.
        UICamera.Click(HubButton("familyB"));
        Assert.Equal("The guild opens at role level 15.", LastTip());
        Assert.False(Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildPanel].isVisable);
        Assert.True(hub.isVisable);
        UICamera.Click(HubButton("paihang"));
        PanelUnit rank = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.RankPanel];
        Assert.True(rank.isVisable);
        UICamera.Click(System.Array.Find(rank.basePanel.btns, b => b.name == "fanghuiB"));
        Assert.False(rank.isVisable);
        Assert.True(hub.isVisable);
        Close();
    }

    // The flat list opens beside the hub; an id the Main scene does not hold is refused by the stack variant
    // and throws in the flat one.
    [Fact]
    public void FlatPanelsAndUnknownIds()
    {
        MainUI hub = EnterMainScene();
        PanelUnit military = GameTools.OpenPanelID(PANEL_ID.MilitaryMainPanel);
        Assert.True(military.isVisable);
        Assert.True(hub.isVisable);
        Assert.Contains(military, GameTools.listOpenPanels);
        GameTools.ClosePanelID(PANEL_ID.MilitaryMainPanel);
        Assert.False(military.isVisable);
        Assert.DoesNotContain(military, GameTools.listOpenPanels);

        Assert.Null(GameTools.OpenPanelIDManage(PANEL_ID.FightControlPanel));
        Assert.Single(GameTools.subModules);
        Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => GameTools.OpenPanelID(PANEL_ID.FightControlPanel));
        Close();
    }

    // The mail button sends the mail-list request (110) on the game socket; its reply (2110) ends the wait and
    // its handler fills the mail model and opens the mail panel on the newest mail.
    [Fact]
    public void MailButtonSendsTheRequestAndTheReplyOpensTheMailPanel()
    {
        EnterMainScene();
        UICamera.Click(HubButton("mailB"));
        ReadRequest(110);
        Assert.True(UnitySingleton<NetworkManager>.Instance.isWaiting);

        GetMailListResponse mails = new GetMailListResponse();
        mails.unit.Add(new Mail() { id = 301, subject = "Welcome aboard", content = "Your fleet is ready.", tm = 1767200000, gold = 500 });
        mails.unit.Add(new Mail() { id = 302, subject = "Upkeep done", content = "The harbor is open again.", tm = 1767210000, state = 1 });
        Reply(2110, mails);
        Assert.False(UnitySingleton<NetworkManager>.Instance.isWaiting);
        PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MailPanel];
        Assert.True(panel.isVisable);
        MailPanel mailPanel = panel.mRoot.GetComponent<MailPanel>();
        Assert.Equal("2/60", mailPanel.labMailNum.text);
        Assert.Equal("The harbor is open again.", mailPanel.labCurrMailContent.text);
        Assert.Equal(302, Singleton<DataPool>.Instance.mailModel.mailProto[0].id);
        Close();
    }

    // An error reply raises event 5000, which shows the error code's text and ends the wait; an empty mail list
    // closes the mail panel with tip 1011.
    [Fact]
    public void ErrorReplyAndEmptyMailListShowTheirTips()
    {
        EnterMainScene();
        UICamera.Click(HubButton("mailB"));
        object raised = null;
        GameMain.Instance.evt.AddListener(5000, e => raised = e);
        Reply(2110, new GetMailListResponse(), 1040);
        Assert.Equal(1040, raised);
        Assert.Equal("Maintenance", LastTip());
        Assert.False(UnitySingleton<NetworkManager>.Instance.isWaiting);
        Assert.False(Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MailPanel].isVisable);

        Reply(2110, new GetMailListResponse());
        Assert.Equal("Notice #1011", LastTip());
        Assert.False(Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MailPanel].isVisable);
        Close();
    }
}
