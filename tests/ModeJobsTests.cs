using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// Jobs 38-44 of issue 26: the battle modes other than the campaign, each from its own entry in the hub, its panel,
// requests and replies, and the fight pipeline where the mode fights.
[Collection("Player")]
public class ModeJobsTests
{
    static CacheUnit Soul(long id, int soulId)
    {
        return new CacheUnit() { optType = 1, soul = new CacheSoul() { id = id, soulId = soulId, level = 10, quality = 1, equips = "0,0,0,0",
            skill_lv_1 = 1, skill_lv_2 = 1, skill_lv_3 = 1, skill_lv_4 = 1, skill_lv_5 = 1 } };
    }

    // A second ship with its four skill slots and full durability, for the fights.
    static readonly CacheUnit Ship = new CacheUnit() { optType = 1, ship = new CacheShip() { id = 8, shipId = 19502, level = 1, durable = 100, skillFieldUnlock = { 1, 1, 0, 0 }, skillId = { 0, 0, 0, 0 }, equipId = { 0, 0, 0, 0 } } };

    static GetArenaMainResponse ArenaMain(int atkNum, int atkCd)
    {
        GetArenaMainResponse main = new GetArenaMainResponse() { battlePower = 1260, rankNo = 57, title = 1, highestNo = "40", atkNum = atkNum, atkCd = atkCd };
        main.defMatrix = new SaveDefMatrixRequest() { rsId = 7, matrix = "501,502,0,0,0,0,0,0,0" };
        ArenaUnit bea = new ArenaUnit() { id = 20001, name = "Bea", level = "14", rankNo = 55, battlePower = "1500", title = 2 };
        bea.unit.Add(new com.torlebex.xxjn.proto.MatrixUnit() { soulId = 3101, pos = 0 });
        main.unit.Add(bea);
        main.unit.Add(new ArenaUnit() { id = 20002, name = "Cid", level = "11", rankNo = 56, battlePower = "1100", title = 1 });
        return main;
    }

    // Opens the arena from the hub as the fight door's tab (the role reply carries the chapter-star list the door
    // reads) and answers its main request.
    static MainScene_ArenaInitShowPanel OpenArena(GetArenaMainResponse main)
    {
        EnterMainScene(Ship, Soul(501, 3101), Soul(502, 5103));
        client.BaseStream.ReadTimeout = 10000;
        Singleton<DataPool>.Instance.acountInfo.chapterStarRec = "[]";
        UICamera.Click(HubButton("jingjiB"));
        Assert.Equal(0, ReadRequest<GetArenaMainRequest>(70).type);
        Reply(2070, main);
        Player.Step();
        return (MainScene_ArenaInitShowPanel)Panel(PANEL_ID.MainScene_ArenaPanel);
    }

    // Job 39: jingjiB opens the arena over the fight door; the main reply fills rank, attempts out of the VIP's
    // cap, the defence line-up from the role's souls and one row per opponent; a challenge takes the opponent's
    // id, rank and line-up through the fight pipeline: the ready scene asks for that opponent (78), the attack (73)
    // names it, and the finish request reports an arena battle.
    [Fact]
    public void ArenaOpensFromTheHubAndChallengesAnOpponent()
    {
        MainScene_ArenaInitShowPanel arena = OpenArena(ArenaMain(5, 0));
        Assert.True(arena.isVisable);
        Assert.True(Panel(PANEL_ID.FightDoorPanel).isVisable);
        Assert.Equal(("57", "5/8", "40"), (arena.rankNo.text, arena.leftAtkNumLabel.text, arena.highestNo.text));
        Transform rows = arena.challengUnitsList.transform;
        Assert.Equal("Bea", rows.GetChild(0).Find("text/roleNameText").GetComponent<UILabel>().text);
        Assert.Equal("56", rows.GetChild(1).Find("text/rank/rankText").GetComponent<UILabel>().text);
        Assert.True(arena.mRoot.transform.Find("center/Left/fangshoudui/HeroIconPos1").gameObject.activeSelf);
        Assert.False(arena.mRoot.transform.Find("center/Left/fangshoudui/HeroIconPos2").gameObject.activeSelf);

        UICamera.Click(rows.GetChild(0).Find("tiaozhanB").gameObject);
        ReadyFightModel model = DataPool.shareFightData.readyFightModel;
        Assert.Equal((2, 20001L, 55, 3101), (model.battleType, model.arena_atkId, model.arena_rankNo, model.enemyMatrix[0].soulId));
        for (int i = 0; i < 30 * 20 && (CurLevelStateManagerV2.Instance.fsm == null || CurLevelStateManagerV2.Instance.fsm.curStateName != "Ready"); i++)
            Player.Step();
        GetArenaEnemyRequest enemy = ReadRequest<GetArenaEnemyRequest>(78);
        Assert.Equal((20001L, 55), (enemy.id, enemy.defRank));
        BattleRole bea = new BattleRole() { name = "Bea", ship = new ShipUnit() { id = 19502, level = 1, morale = 50 } };
        bea.unit.Add(new BattleUnit() { pos = 0, soulId = 3101 });
        Reply(2078, new GetArenaEnemyResponse() { result = ArenaResult.ARENA_SUCCESS, defer = bea });
        Assert.Single(DataPool.shareFightData.enemyBattleUnits);

        // Two souls placed; the fight button shows the line-up, its fight button sends the attack request (73).
        DataPool.shareFightData.persistentData.ResetAllMarixUnit();
        DataPool.shareFightData.persistentData.SetMatrixUnit(0, 0, 501, 3101);
        DataPool.shareFightData.persistentData.SetMatrixUnit(1, 0, 502, 5103);
        DataPool.shareFightData.persistentData.modelData._curSelectMotherShip = 8;
        SelectHeroPanel ready = (SelectHeroPanel)Panel(PANEL_ID.SelectHeroPanel);
        UICamera.Click(ready.startFightBtn);
        UICamera.Click(Btn(ready, "btn_fighting"));
        Player.Step();
        ConfirmPanel confirm = Last<ConfirmPanel>();
        if (confirm != null) UICamera.Click(confirm.btnOK);
        AtkArenaRequest atk = ReadRequest<AtkArenaRequest>(73);
        Assert.Equal((20001L, 55, 0, "501,502,0,0,0,0,0,0,0", 8L), (atk.id, atk.defRank, atk.forceAtk, atk.matrix, atk.rsId));

        // The attack reply carries both sides; the fight runs out its 3 s and the end scene reports an arena battle;
        // its reply opens the arena's result panel.
        Battle btl = new Battle() { seconds = 3, atker = new BattleRole() { ship = new ShipUnit() { id = 19502, level = 1, morale = 50 } }, defer = bea };
        btl.atker.unit.Add(new BattleUnit() { pos = 0, soulId = 3101 });
        btl.atker.unit.Add(new BattleUnit() { pos = 1, soulId = 5103 });
        Reply(2073, new AtkArenaResponse() { battle = btl });
        Assert.Equal("ShipFight", CurLevelStateManagerV2.Instance.fsm.curStateName);
        PanelUnit carrier = Panel(PANEL_ID.CarrierBattleResultsPanel);
        for (int i = 0; i < 30 * 30 && !carrier.isVisable; i++)
            Player.Step();
        UICamera.Click(carrier.mRoot.transform.Find("GotoButton").gameObject);
        for (int i = 0; i < 30 * 150 && CurLevelStateManagerV2.Instance.fsm.curStateName != "End"; i++)
            Player.Step();
        Player.Step(30 * 3);
        Assert.Equal(BattleType.BATTLE_ARENA, ReadRequest<BattleFinishRequest>(62).type);
        Reply(2062, new BattleFinishResponse() { type = BattleType.BATTLE_ARENA, win = 1, reward = new BattleReward() });
        Player.Step(30);
        Assert.True(Panel(PANEL_ID.ArenaWinPanel).isVisable);
        Close();
    }

    // Clearing the challenge cooldown: while it runs the confirmation names the 50 diamonds (8057) and its OK sends the
    // clear request (71); short of diamonds the buy-diamonds confirmation (2043) comes instead; once the timer has run
    // out (the panel asks for the main again) there is nothing to clear (8059). Buying attempts without the ticket
    // item: the confirmation (8060), then the tip that the tickets are lacking (8061).
    [Fact]
    public void ArenaCooldownClearAndAttemptPurchaseChecks()
    {
        MainScene_ArenaInitShowPanel arena = OpenArena(ArenaMain(5, 1));
        Singleton<DataPool>.Instance.roleInfo.diamond = 300;
        UICamera.Click(arena.reset_btn);
        Player.Step();
        Assert.Equal(GameTools.GetErrCodeText(8057, "50"), Last<ConfirmPanel>().txtDesc.text);
        UICamera.Click(Last<ConfirmPanel>().btnOK);
        ReadRequest(71);

        Singleton<DataPool>.Instance.roleInfo.diamond = 10;
        UICamera.Click(arena.reset_btn);
        Player.Step();
        Assert.Equal(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2043), "50"), Last<ConfirmPanel>().txtDesc.text);

        Player.Step(45);
        ReadRequest(70);
        UICamera.Click(arena.reset_btn);
        Player.Step();
        Assert.Equal(GameTools.GetErrCodeText(8059), Last<ConfirmPanel>().txtDesc.text);

        UICamera.Click(arena.recover_btn);
        Player.Step();
        string ticket = StaticDataPool.configItemPool.GetConfigItemVo(StaticDataPool.configConstPool.GetCfgConstVo(10).value).name;
        Assert.Equal(GameTools.GetErrCodeText(8060, new[] { StaticDataPool.configConstPool.GetCfgConstVo(11).value.ToString(), ticket }), Last<ConfirmPanel>().txtDesc.text);
        UICamera.Click(Last<ConfirmPanel>().btnOK);
        Assert.Equal(GameTools.GetErrCodeText(8061, ticket), LastTip());
        Close();
    }

    // Job 44: btnMorra asks whether morra is open (214); open, the morra panel shows, asks for the role's record
    // (210) and lists the role's souls to pick from; three picked and the match asked for (211, type 0, their db
    // ids), a matched opponent's three units are kept and the PK panel opens.
    [Fact]
    public void MorraOpensFromTheHubAndMatchesThreeHeroes()
    {
        EnterMainScene(Soul(501, 3101), Soul(502, 5103), Soul(503, 3303));
        UICamera.Click(HubButton("btnMorra"));
        ReadRequest(214);
        Reply(2214, new GetFistOpenStateResponse() { open = 1 });
        Assert.True(Panel(PANEL_ID.MORRAPANEL).isVisable);
        MorraPanel morra = MorraPanel.instance;
        ReadRequest(210);
        Reply(2210, new GetFistInfoResponse() { wins = 5, equal = 2, fails = 3, fist_num = 4 });
        Assert.Equal(("5/2/3", "4"), (morra.labPerformance.text, morra.labMorraNums.text));
        Assert.Equal(3, morra.mGrid.transform.childCount);

        for (int i = 0; i < 3; i++)
            Singleton<CurMorraManager>.Instance.GetPkLeftPlayerData(i).dbID = 501 + i;
        morra.OnMatch();
        MatchFistRequest match = ReadRequest<MatchFistRequest>(211);
        Assert.Equal((0, "501,502,503"), (match.type, match.matrix));
        MatchFistResponse matched = new MatchFistResponse() { result = RelaxResult.RELAX_FIST_MATCHED, fister = new FistUnit() { name = "Bea" } };
        for (int i = 0; i < 3; i++)
            matched.fister.unit.Add(new com.torlebex.xxjn.proto.MatrixUnit() { soulId = 3101, pos = i, level = 9, quality = 1 });
        Reply(2211, matched);
        Assert.Equal("Bea", Singleton<CurMorraManager>.Instance.pkOppositeData.name);
        Assert.Equal(3, Singleton<CurMorraManager>.Instance.pkOppositeData.morraMatrix.Count);
        Assert.True(Panel(PANEL_ID.MainScene_MORRAPKPANEL).isVisable);
        Close();
    }

    // Morra closed: the tip (3067) names the next opening, the first of the even-placed times still ahead today,
    // or tomorrow's first once all are past. No tries left: matching only tips (175). The throw rule: own minus
    // the opponent's at -1 or 2 loses (Fist 1, Cloth 2, Scissor 3), anything else does not.
    [Fact]
    public void MorraClosedTipsTheNextOpeningAndTheThrowRule()
    {
        EnterMainScene();
        System.DateTime now = GameTools.GetDateTimeFromServerTime();
        System.DateTime hour = now.AddHours(1);
        string ahead = string.Format("[[0,0,0],[0,0,1],[{0},{1},{2}],[{0},{1},{2}]]", hour.Hour, hour.Minute, hour.Second);
        Reply(2214, new GetFistOpenStateResponse() { open = 0, interval = ahead });
        Assert.Equal(GameTools.GetErrCodeText(3067, new[] { hour.ToString("HH:mm:ss") }), LastTip());
        Assert.False(Panel(PANEL_ID.MORRAPANEL).isVisable);
        Reply(2214, new GetFistOpenStateResponse() { open = 0, interval = "[[0,0,1],[0,0,2]]" });
        Assert.Equal(GameTools.GetErrCodeText(3067, new[] { "00:00:01" }), LastTip());

        Reply(2214, new GetFistOpenStateResponse() { open = 1 });
        Reply(2210, new GetFistInfoResponse() { fist_num = 0 });
        MorraPanel.instance.OnMatch();
        Assert.Equal(GameTools.GetErrCodeText(175), LastTip());

        CurMorraManager rule = Singleton<CurMorraManager>.Instance;
        Assert.False(rule.GetMorraResult((int)MORRA.Fist, (int)MORRA.Cloth));
        Assert.False(rule.GetMorraResult((int)MORRA.Scissor, (int)MORRA.Fist));
        Assert.True(rule.GetMorraResult((int)MORRA.Cloth, (int)MORRA.Fist));
        Assert.True(rule.GetMorraResult((int)MORRA.Fist, (int)MORRA.Scissor));
        Assert.True(rule.GetMorraResult((int)MORRA.Cloth, (int)MORRA.Cloth));
        Close();
    }
}
