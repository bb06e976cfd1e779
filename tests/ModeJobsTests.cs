using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// The battle modes other than the campaign, each from its own entry in the hub, its panel,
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

    // The role's cache with its avatar and the five tower opponents (a roler add replaces the whole profile).
    static CacheUnit RoleWithTower()
    {
        CacheRoler ann = new CacheRoler() { nickname = "Ann", level = 12, vipLv = 3, exp = 50, is_active = 1, diamond = 300, avatarId = 3101 };
        for (int i = 0; i < 5; i++)
        {
            ArenaUnit floor = new ArenaUnit() { id = 30001 + i, name = "Floor" + (i + 1), level = (10 + 2 * i).ToString(), battlePower = "900" };
            floor.unit.Add(new com.torlebex.xxjn.proto.MatrixUnit() { soulId = 5103, pos = 0 });
            ann.tower.Add(floor);
        }
        return new CacheUnit() { optType = 1, roler = ann };
    }

    static void WaitForReady()
    {
        for (int i = 0; i < 30 * 20 && (CurLevelStateManagerV2.Instance.fsm == null || CurLevelStateManagerV2.Instance.fsm.curStateName != "Ready"); i++)
            Player.Step();
    }

    // In the ready scene: two souls placed, the second ship chosen, the fight button (the line-up shows), its
    // fight button and the confirmation asked below the level's minimum.
    static void PlaceTwoSoulsAndFight()
    {
        DataPool.shareFightData.persistentData.ResetAllMarixUnit();
        SelectHeroPanel ready = (SelectHeroPanel)Panel(PANEL_ID.SelectHeroPanel);
        // A tap on a soul of the list places it on the first free place of the formation.
        HeroShipListPanel list = ready.heroListView.GetComponent<HeroShipListPanel>();
        UICamera.Click(list.heroGirds.Find(g => g.dbId == 501).gameObject);
        UICamera.Click(list.heroGirds.Find(g => g.dbId == 502).gameObject);
        DataPool.shareFightData.persistentData.modelData._curSelectMotherShip = 8;
        UICamera.Click(ready.startFightBtn);
        UICamera.Click(Btn(ready, "btn_fighting"));
        Player.Step();
        ConfirmPanel confirm = Last<ConfirmPanel>();
        if (confirm != null) UICamera.Click(confirm.btnOK);
    }

    // The attack reply (both sides, 3 s on the clock) as the server sends it; the ship fight, the armies' fight to
    // its end and the end scene's finish request.
    static BattleFinishRequest FightToFinish(int replyCode, System.Func<Battle, object> reply, BattleRole enemy)
    {
        FightToEnd(replyCode, reply, enemy);
        return ReadRequest<BattleFinishRequest>(62);
    }

    static void FightToEnd(int replyCode, System.Func<Battle, object> reply, BattleRole enemy)
    {
        Battle btl = new Battle() { seconds = 3, atker = new BattleRole() { ship = new ShipUnit() { id = 19502, level = 1, morale = 50 } }, defer = enemy };
        btl.atker.unit.Add(new BattleUnit() { pos = 7, soulId = 3101 });
        btl.atker.unit.Add(new BattleUnit() { pos = 4, soulId = 5103 });
        Reply(replyCode, reply(btl));
        Assert.Equal("ShipFight", CurLevelStateManagerV2.Instance.fsm.curStateName);
        PanelUnit carrier = Panel(PANEL_ID.CarrierBattleResultsPanel);
        for (int i = 0; i < 30 * 30 && !carrier.isVisable; i++)
            Player.Step();
        UICamera.Click(carrier.mRoot.transform.Find("GotoButton").gameObject);
        for (int i = 0; i < 30 * 150 && CurLevelStateManagerV2.Instance.fsm.curStateName != "End"; i++)
            Player.Step();
        Player.Step(30 * 3);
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

    // jingjiB opens the arena over the fight door; the main reply fills rank, attempts out of the VIP's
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
        WaitForReady();
        GetArenaEnemyRequest enemy = ReadRequest<GetArenaEnemyRequest>(78);
        Assert.Equal((20001L, 55), (enemy.id, enemy.defRank));
        BattleRole bea = new BattleRole() { name = "Bea", ship = new ShipUnit() { id = 19502, level = 1, morale = 50 } };
        bea.unit.Add(new BattleUnit() { pos = 0, soulId = 3101 });
        Reply(2078, new GetArenaEnemyResponse() { result = ArenaResult.ARENA_SUCCESS, defer = bea });
        Assert.Single(DataPool.shareFightData.enemyBattleUnits);

        PlaceTwoSoulsAndFight();
        AtkArenaRequest atk = ReadRequest<AtkArenaRequest>(73);
        Assert.Equal((20001L, 55, 0, "0,0,0,0,502,0,0,501,0", 8L), (atk.id, atk.defRank, atk.forceAtk, atk.matrix, atk.rsId));
        Assert.Equal(BattleType.BATTLE_ARENA, FightToFinish(2073, btl => new AtkArenaResponse() { battle = btl }, bea).type);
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

    // btnMorra asks whether morra is open (214); open, the morra panel shows, asks for the role's record
    // (210) and lists the role's souls to pick from; three dragged onto the positions and the match asked for (211, type 0, their db
    // ids), a matched opponent's three units are kept and the PK panel opens with both players' names.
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

        // Each soul is dragged from the list onto a position (TexPos:i), which takes it off the list.
        MorraScene_HeroGrid[] icons = morra.mGrid.GetComponentsInChildren<MorraScene_HeroGrid>();
        for (int i = 0; i < 3; i++)
            UICamera.Drag(System.Array.Find(icons, g => g.dbId == 501 + i).gameObject, morra.mPosArr[i].gameObject);
        Assert.Empty(morra.mGrid.GetComponentsInChildren<MorraScene_HeroGrid>());
        Player.Step();
        Click("MainScene/MorraPanel(Clone)/mBtnMatch");
        MatchFistRequest match = ReadRequest<MatchFistRequest>(211);
        Assert.Equal((0, "501,502,503"), (match.type, match.matrix));
        MatchFistResponse matched = new MatchFistResponse() { result = RelaxResult.RELAX_FIST_MATCHED, fister = new FistUnit() { name = "Bea" } };
        for (int i = 0; i < 3; i++)
            matched.fister.unit.Add(new com.torlebex.xxjn.proto.MatrixUnit() { soulId = 3101, pos = i, level = 9, quality = 1 });
        Reply(2211, matched);
        Assert.Equal("Bea", Singleton<CurMorraManager>.Instance.pkOppositeData.name);
        Assert.Equal(3, Singleton<CurMorraManager>.Instance.pkOppositeData.morraMatrix.Count);
        MorraPKPanel pk = Panel(PANEL_ID.MainScene_MORRAPKPANEL).mRoot.GetComponent<MorraPKPanel>();
        Assert.Equal(("Ann", "Bea"), (pk.labLeftPlayerName.text, pk.labRightPlayerName.text));
        Close();
    }

    // A won round (2213, win 1) kills the opponent's hero once: the left score reads "1" and stays so through the
    // death's idle pose, and one 212 asks for the next round.
    [Fact]
    public void MorraWonRoundCountsOnce()
    {
        EnterMainScene(Soul(501, 3101), Soul(502, 5103), Soul(503, 3303));
        UICamera.Click(HubButton("btnMorra"));
        Reply(2214, new GetFistOpenStateResponse() { open = 1 });
        Reply(2210, new GetFistInfoResponse() { fist_num = 4 });
        MorraScene_HeroGrid[] icons = MorraPanel.instance.mGrid.GetComponentsInChildren<MorraScene_HeroGrid>();
        for (int i = 0; i < 3; i++)
            UICamera.Drag(icons[i].gameObject, MorraPanel.instance.mPosArr[i].gameObject);
        Player.Step();
        Click("MainScene/MorraPanel(Clone)/mBtnMatch");
        MatchFistResponse matched = new MatchFistResponse() { result = RelaxResult.RELAX_FIST_MATCHED, fister = new FistUnit() { name = "Bea" } };
        for (int i = 0; i < 3; i++)
            matched.fister.unit.Add(new com.torlebex.xxjn.proto.MatrixUnit() { soulId = 3101, pos = i, level = 9, quality = 1 });
        Reply(2211, matched);
        Player.Step(45);
        ReadRequest(212);
        Reply(2212, new FistResponse() { result = RelaxResult.RELAX_FIST_ROUND, finger = 1, fingerDef = 3 });
        Player.Step(30 * 5);
        Click("MainScene/Morra(Clone)/button/AttackB");
        ReadRequest(213);
        Reply(2213, new AtkFistResponse() { result = RelaxResult.RELAX_FIST_ATKED, win = 1 });
        Player.Step(30 * 5);
        ReadRequest(212);
        MorraPKPanel pk = Panel(PANEL_ID.MainScene_MORRAPKPANEL).mRoot.GetComponent<MorraPKPanel>();
        Assert.Equal(("1", "0"), (pk.labLeftFraction.text, pk.labRightFraction.text));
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
        // The return button cancels any match (211, type 1), closes the panel and shows the hub again.
        Click("MainScene/MorraPanel(Clone)/mBtnBack");
        Assert.Equal(1, ReadRequest<MatchFistRequest>(211).type);
        Assert.False(Panel(PANEL_ID.MORRAPANEL).isVisable);
        Assert.True(Panel(PANEL_ID.MainUI2).isVisable);

        CurMorraManager rule = Singleton<CurMorraManager>.Instance;
        Assert.False(rule.GetMorraResult((int)MORRA.Fist, (int)MORRA.Cloth));
        Assert.False(rule.GetMorraResult((int)MORRA.Scissor, (int)MORRA.Fist));
        Assert.True(rule.GetMorraResult((int)MORRA.Cloth, (int)MORRA.Fist));
        Assert.True(rule.GetMorraResult((int)MORRA.Fist, (int)MORRA.Scissor));
        Assert.True(rule.GetMorraResult((int)MORRA.Cloth, (int)MORRA.Cloth));
        Close();
    }

    static GetTowerMainResponse TowerMain(int towerId, int passed, string treasureEvent)
    {
        return new GetTowerMainResponse() { towerId = towerId, passed = passed, towerResetNum = 1, canCodifyDifficulty = 1, cheerNum = 2,
            battled = "{}", downPropertyValue = "{}", enemyBattled = "{}", treasureEvent = treasureEvent };
    }

    // Opens the tower from the hub's campaign button, the fight door's third tab, and answers its main request.
    static TowerInitPanel OpenTower(GetTowerMainResponse main)
    {
        EnterMainScene(RoleWithTower(), Ship, Soul(501, 3101), Soul(502, 5103));
        client.BaseStream.ReadTimeout = 10000;
        Singleton<DataPool>.Instance.acountInfo.chapterStarRec = "[]";
        UICamera.Click(HubButton("chuzhengB"));
        Click("MainScene/FightDoor(Clone)/bottom/ScrollBottom/Grid/2");
        ReadRequest(90);
        Reply(2090, main);
        Player.Step(3);
        return (TowerInitPanel)Panel(PANEL_ID.TowerInitShowPanel);
    }

    // The tower's main reply draws one floor per cfg_ntower row, the current one (2) open to a challenge;
    // its report shows the floor's opponent from the role's tower list, whose fight goes through the pipeline: the
    // enemy request (97), the attack (91) with the formation and ship, the finish request of a tower battle; a win
    // shows the tower's win panel, which returns to the tower.
    [Fact]
    public void TowerDrawsItsFloorsAndFightsTheCurrentOne()
    {
        TowerInitPanel tower = OpenTower(TowerMain(2, 0, ""));
        Assert.Equal(5, tower.towers.Count);
        Transform floor2 = tower.towers.Find(t => t.towerNodeModel.id == 2).transform.Find("TowerState");
        Assert.Equal("Stage 02", floor2.Find("name").GetComponent<UILabel>().text);
        Assert.True(floor2.GetComponent<Collider>().enabled);
        Assert.False(tower.towers.Find(t => t.towerNodeModel.id == 3).transform.Find("TowerState").GetComponent<Collider>().enabled);
        Assert.True(tower.towers.Find(t => t.towerNodeModel.id == 1).transform.Find("TowerState/passSign").gameObject.activeSelf);

        UICamera.Click(floor2.gameObject);
        BatteleScene_AreanUnitReport report = (BatteleScene_AreanUnitReport)Panel(PANEL_ID.BatteleScene_AreanUnitReport);
        Assert.Equal("Floor2", report.mRoot.transform.Find("bg/name").GetComponent<UILabel>().text);
        UICamera.Click(report.mRoot.transform.Find("bg/StarFight").gameObject);
        Assert.Equal((4, 5103), (DataPool.shareFightData.readyFightModel.battleType, DataPool.shareFightData.readyFightModel.enemyMatrix[0].soulId));

        WaitForReady();
        ReadRequest(97);
        BattleRole floor = new BattleRole() { name = "Floor2", ship = new ShipUnit() { id = 19502, level = 1, morale = 50 } };
        floor.unit.Add(new BattleUnit() { pos = 0, soulId = 5103 });
        Reply(2097, new GetTowerEnemyResponse() { result = TowerResult.TOWER_SUCCESS, defer = floor });
        Assert.Single(DataPool.shareFightData.enemyBattleUnits);
        PlaceTwoSoulsAndFight();
        AtkTowerRequest atk = ReadRequest<AtkTowerRequest>(91);
        Assert.Equal(("0,0,0,0,502,0,0,501,0", 8L), (atk.matrix, atk.rsId));
        Assert.Equal(BattleType.BATTLE_TOWER, FightToFinish(2091, btl => new AtkTowerResponse() { battle = btl }, floor).type);
        Reply(2062, new BattleFinishResponse() { type = BattleType.BATTLE_TOWER, win = 1 });
        Player.Step();
        Assert.NotNull(Last<TowerWinPanel>());
        Player.Step(30 * 10);
        ReadRequest(90);
        // The tower formation the fight saved stays with the role (other tests start from none): drop it.
        DataPool pool = Singleton<DataPool>.Instance;
        PersistentModel.Reset(pool.loginVo.player != null ? (object)pool.loginVo.player.playerId : "", pool.roleId, PersistentModel.GetIdentity(PersistentModel.Kind.Tower), PersistentModel.mName);
        Close();
    }

    // A floor's state from the main reply: below the current floor passed with its box opened; the current one
    // open (passed 0), passed with the box to open (1), or opened with or without its treasure events (2, "3,7");
    // above it locked. The reset dialog sends the difficulty picked (93); the difficulty change (99) tips the new
    // one; below the level of const 43 the change only tips the const; once changed, the button takes no click.
    [Fact]
    public void TowerFloorStatesResetAndDifficulty()
    {
        var cases = new (int passed, string events, TowerNodeModel.CurState state)[] {
            (0, "", TowerNodeModel.CurState.isUnlock_NoPass), (1, "", TowerNodeModel.CurState.isUnlock_Pass_NoOpenBox),
            (2, "", TowerNodeModel.CurState.isUnlock_Pass_OpenBox_NoEvent), (2, "3,7", TowerNodeModel.CurState.isUnlock_Pass_OpenBox_HasEvent) };
        foreach (var c in cases)
        {
            GetTowerMainResponse main = TowerMain(3, c.passed, c.events);
            Assert.Equal(TowerNodeModel.CurState.isUnlock_Pass_OpenBox_NoEvent, Util.SpawnTowerNodeState(main, 2).curState);
            Assert.Equal(c.state, Util.SpawnTowerNodeState(main, 3).curState);
            Assert.Equal(TowerNodeModel.CurState.islock, Util.SpawnTowerNodeState(main, 4).curState);
        }
        Assert.Equal(new[] { 3, 7 }, Util.SpawnTowerNodeState(TowerMain(3, 2, "3,7"), 3).eventId);

        TowerInitPanel tower = OpenTower(TowerMain(2, 0, ""));
        UICamera.Click(tower.resetBtn);
        Assert.True(tower.reset_panel.activeSelf);
        Player.Step();
        Tower_Reset reset = tower.reset_panel.GetComponent<Tower_Reset>();
        UICamera.Click(reset.sureBtn);
        Assert.Equal(0, ReadRequest<ResetTowerRequest>(93).difficulty);

        Singleton<DataPool>.Instance.roleInfo.level = 11;
        UICamera.Click(tower.upDiffBtn);
        Assert.Equal(StaticDataPool.configConstPool.GetCfgConstVo(43).desc, LastTip());
        Singleton<DataPool>.Instance.roleInfo.level = 12;
        UICamera.Click(tower.upDiffBtn);
        Assert.True(tower.reset_diff_panel.activeSelf);
        Player.Step();
        UICamera.Click(tower.reset_diff_panel.GetComponent<Tower_Change_Difficulty>().sureBtn);
        ReadRequest(99);
        Reply(2099, new ModifyDifficultyResponse() { difficulty = 1, canCodifyDifficulty = 0 });
        Assert.Equal(GameTools.GetErrCodeText(8038, GameTools.GetErrCodeText(8076)), LastTip());
        Assert.False(tower.reset_diff_panel.activeSelf);

        Close();
    }

    // The fight door's fourth tab lists the chapter's expeditions from cfg_expedition (the first open, its
    // stage cleared; the second locked behind stage 102); the first one's ready panel refuses to start with no
    // heroine placed (8099); with two chosen from the choosing panel and the rented ship it sends the
    // start request (125); the server's cache adds the expedition, and its reply closes the ready panel and shows
    // the expedition under way.
    [Fact]
    public void ExpeditionListsItsMissionsAndStartsOne()
    {
        EnterMainScene(Soul(501, 3101), Soul(502, 5103));
        Singleton<DataPool>.Instance.acountInfo.chapterStarRec = "[]";
        UICamera.Click(HubButton("chuzhengB"));
        Click("MainScene/FightDoor(Clone)/bottom/ScrollBottom/Grid/3");
        Player.Step(3);
        ExpeditionPanel list = (ExpeditionPanel)Panel(PANEL_ID.ExpeditionPanel);
        ExpeditionItem first = list.basePanel.cell[0].GetComponent<ExpeditionItem>();
        ExpeditionItem second = list.basePanel.cell[1].GetComponent<ExpeditionItem>();
        Assert.Equal(("00:30:00", true), (first.timeLab.text, first.attackBtn.gameObject.activeSelf));
        Assert.False(second.attackBtn.gameObject.activeSelf);
        Assert.True(second.lockImg.gameObject.activeSelf);

        UICamera.Click(first.attackBtn.gameObject);
        ExpeditionReadyPanel ready = (ExpeditionReadyPanel)Panel(PANEL_ID.ExpeditionReadyPanel);
        Assert.True(ready.isVisable);
        UICamera.Click(Btn(ready, "attackBtn"));
        Assert.Equal(GameTools.GetErrCodeText(8099), LastTip());

        // Each box takes a heroine of its soul type (cfg_expedition: 6 then 4) from the choosing list.
        Player.Step();
        Click("MainScene/expeditionSelectPanel(Clone)/cell[0]");
        Player.Step(2);
        Click("MainScene/jiniangjiemian(Clone)/soulGrid/3101");
        Click("MainScene/expeditionSelectPanel(Clone)/cell[1]");
        Player.Step(2);
        Click("MainScene/jiniangjiemian(Clone)/soulGrid/5103");
        Singleton<DataPool>.Instance.expeditionModel.isRentShip = true;
        UICamera.Click(Btn(ready, "attackBtn"));
        StartExpeditionRequest start = ReadRequest<StartExpeditionRequest>(125);
        Assert.Equal((1, 0L, 501L, 502L, 0L), (start.expeditionId, start.shipDbId, start.soulDbId1, start.soulDbId2, start.soulDbId3));

        CacheResponse cache = new CacheResponse() { tm = 1767230000 };
        cache.cache.Add(new CacheUnit() { optType = 1, expedition = new CacheExpedition() { expeditionDbId = 900, expeditionId = 1, startTime = (int)Singleton<DataPool>.Instance.GetServerTime() } });
        Reply(2015, cache);
        Reply(2125, new StartExpeditionRequest());
        Assert.False(ready.isVisable);
        Assert.True(first.attackingBtn.gameObject.activeSelf);
        Assert.False(first.attackBtn.gameObject.activeSelf);
        Close();
    }

    static GetBossMainResponse BossMain(int killPoint)
    {
        GetBossMainResponse main = new GetBossMainResponse() { killPoint = killPoint, morale = 20, reviveCd = 0, freePeekNum = 1 };
        main.roles.Add(new WbRoleUnit() { rid = 10086, opt = 1, avatarId = 3101, name = "Ann" });
        main.roles.Add(new WbRoleUnit() { rid = 20001, opt = 1, avatarId = 5103, name = "Bea" });
        return main;
    }

    // The hub's boss button switches to the boss state, whose scene (BossScene_Logic in the host's table)
    // starts the boss manager: the boss ready scene and the boss main request (220). Roles present and kill points
    // under const 86: the ready state and the hero selection panel with the day's boss and the morale. Attacking
    // with an empty formation only tips (1053) and stays ready; the hero list places a soul by a tap. A main reply arriving outside the boss state is
    // dropped.
    [Fact]
    public void WorldBossEntersTheReadyStateAndChecksTheFormation()
    {
        EnterMainScene(RoleWithTower(), Soul(501, 3101));
        UICamera.Click(HubButton("boss"));
        for (int i = 0; i < 30 * 10 && CurBossManager.current == null; i++)
            Player.Step();
        Assert.Equal("BossStart", Singleton<GameStateManager>.Instance.fsm.curStateName);
        Assert.IsType<BossReadyFightScene>(Singleton<SceneMgr>.Instance.current);
        ReadRequest(220);
        Reply(2220, BossMain(0));
        Player.Step();
        Assert.Equal(BossCurLevelState.ready, CurBossManager.current.curLevelState);
        BossSelectHeroPanelV2 select = Panel(PANEL_ID.BossSelectHeroPanelV2).mRoot.GetComponent<BossSelectHeroPanelV2>();
        Assert.Equal("20", select.labMorale.text);
        Assert.Equal(StaticDataPool.staticWorldBossDetailVoPool.GetVoData(Singleton<DataPool>.Instance.armyMgr.idBossDay).boss_name, select.labBossName.text);

        DataPool.shareFightData.persistentData.ResetAllMarixUnit();
        UICamera.Click(select.transform.Find("bottomRight/startFightBtn").gameObject);
        Assert.Equal(GameTools.GetErrCodeText(1053), LastTip());
        Assert.Equal(BossCurLevelState.ready, CurBossManager.current.curLevelState);
        // The panel's hero list places a soul by a tap.
        Click("BossReadyFightScene/BossSelectHeroPanelV2(Clone)/heroList/heroGrid/501 : 3101 :  Aria");
        Assert.Equal("1/4", select.labMySoulNum.text);
        DataPool.shareFightData.persistentData.ResetAllMarixUnit();
        Close();

        // Late: in the hub the boss main reply changes nothing.
        EnterMainScene();
        int kills = Singleton<DataPool>.Instance.armyMgr.nKillPoint;
        Reply(2220, BossMain(kills + 5));
        Assert.Equal(kills, Singleton<DataPool>.Instance.armyMgr.nKillPoint);
        Close();
    }

    // At level 15 the fight door's second tab opens the event challenge; the first chapter open today is
    // picked and its main request (80) sent; the reply's units fill the level rows; a challenge with no attempts
    // left only tips (8119); with attempts it asks for the level's enemy (84), whose reply takes the fight model:
    // battle type 3, the event's map (const 76), the blocked positions and the soul types not disabled; the ready
    // scene's formation takes the blocked place out of play.
    [Fact]
    public void EventChallengeShowsItsLevelsAndChallengesOne()
    {
        CacheUnit role = RoleWithTower();
        role.roler.level = 15;
        EnterMainScene(role, Soul(501, 3101));
        Singleton<DataPool>.Instance.acountInfo.chapterStarRec = "[]";
        UICamera.Click(HubButton("chuzhengB"));
        Click("MainScene/FightDoor(Clone)/bottom/ScrollBottom/Grid/1");
        Player.Step(3);
        EventChallengPanel panel = (EventChallengPanel)Panel(PANEL_ID.EventChallengPanel1);
        Assert.True(panel.isVisable);
        int chapter = ReadRequest<GetEventMainRequest>(80).event_id;
        Assert.Equal(chapter, Singleton<EventModel>.Instance.eventId);

        GetEventMainResponse main = new GetEventMainResponse() { atk_num = 0, next_supply_atk_num = 1, supply_time = "[12, 18]", point = 40, open_box = "[1]", title = 1 };
        main.unit.Add(new EventUnit() { difficult = 2, reward_point = 20, disable_soul_type = "[2,5]", disable_matrix = "[0,1,0,0,0,0,0,0,0]" });
        main.unit.Add(new EventUnit() { difficult = 1, reward_point = 10, disable_soul_type = "[]", disable_matrix = "[0,0,0,0,0,0,0,0,0]" });
        Reply(2080, main);
        Assert.Equal(new[] { 1, 2 }, Singleton<EventModel>.Instance.units.ConvertAll(u => u.difficult).ToArray());
        Assert.Equal(new System.Collections.Generic.List<int>() { 12, 18 }, Singleton<EventModel>.Instance.supplyTime);
        EventItem hard = panel.mRoot.transform.Find("bg/Levels/1").GetComponent<EventItem>();
        Assert.Equal(2, hard.eventUnit.difficult);
        Player.Step();

        UICamera.Click(hard.btnChalleng);
        Assert.Equal(GameTools.GetErrCodeText(8119), LastTip());
        Singleton<EventModel>.Instance.atkNum = 3;
        UICamera.Click(hard.btnChalleng);
        GetEventEnemyRequest ask = ReadRequest<GetEventEnemyRequest>(84);
        Assert.Equal((chapter, 2), (ask.event_id, ask.difficult));
        BattleRole enemy = new BattleRole() { name = "Raid", ship = new ShipUnit() { id = 19502, level = 1 } };
        enemy.unit.Add(new BattleUnit() { pos = 4, soulId = 3303 });
        Reply(2084, new GetEventEnemyResponse() { result = EventResult.EVENT_SUCCESS, defer = enemy });
        ReadyFightModel model = DataPool.shareFightData.readyFightModel;
        Assert.Equal((3, 2, 20, "1,"), (model.battleType, model.event_diff, model.event_reward_point, model.pos_lock));
        Assert.Equal(GameTools.GetConstForClientValue(76), model.mapIndex);
        Assert.Equal(new[] { 1, 3, 4, 6, 7 }, model.allowedSoulTypes.ToArray());
        Assert.Equal((4, 3303), (model.enemyMatrix[0].pos, model.enemyMatrix[0].soulId));
        Assert.Equal("fightStart", Singleton<GameStateManager>.Instance.fsm.curStateName);
        WaitForReady();
        System.Collections.Generic.List<int> locked = new System.Collections.Generic.List<int>();
        foreach (com.lorlatra.battlemodule.MatrixUnit[] row in UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix)
            foreach (com.lorlatra.battlemodule.MatrixUnit cell in row)
                if (cell.isLock) locked.Add(GlobalFightConfig.MapConfig.LocalPos_To_ServerPos(cell.row, cell.coloum));
        Assert.Equal(new[] { 1 }, locked.ToArray());
        Click("ReadyFightScene/SelectHeroPanelV2(Clone)/back_btn");
        Player.Step(30 * 5);
        Close();
    }

    // At level 20 junshiB opens the forces-war panel, which asks for the war's main data (501); the reply's
    // scores and both teams' five ships fill it (own team red: own score left, its share on the slider). The enemy
    // flagship cannot be attacked before the four ships it relies on (cfg_military_forces_war_ship) are taken
    // (1068); an enemy ship can: the target request (502) names it. Below level 20 the button only tips const 40.
    // A won fight's result panel shows the souls of the war's formation.
    [Fact]
    public void ForcesWarShowsBothFleetsAndTargetsAShip()
    {
        CacheUnit role = RoleWithTower();
        role.roler.level = 19;
        EnterMainScene(role, Ship, Soul(501, 3101), Soul(502, 5103));
        UICamera.Click(HubButton("junshiB"));
        Assert.Equal(StaticDataPool.configConstPool.GetCfgConstVo(40).desc, LastTip());
        Singleton<DataPool>.Instance.roleInfo.level = 20;
        UICamera.Click(HubButton("junshiB"));
        Player.Step();
        MilitaryMainPanel war = Panel(PANEL_ID.MilitaryMainPanel).mRoot.GetComponent<MilitaryMainPanel>();
        ReadRequest(501);
        GetForcesWarMainResponse main = new GetForcesWarMainResponse() { score = 120, score_rank = 4, next_rank_score = 150, group_rank = 1, group_num = 2,
            team = (int)MilitaryManager.EnumMilitaryGroup.RED, team_1_score = 300, team_2_score = 100, military_num = 5 };
        for (int i = 0; i < 5; i++)
        {
            main.team_1_ships.Add(new com.torlebex.xxjn.proto.ShipDat() { id = 100 + i, count = 3, ship_id = i + 1, team_id = 1 });
            main.team_2_ships.Add(new com.torlebex.xxjn.proto.ShipDat() { id = 200 + i, count = 3, ship_id = i + 1, team_id = 2 });
        }
        Reply(2501, main);
        Assert.Equal(("120", "4", "300", "100"), (war.labScore.text, war.labScoreRank.text, war.labLeftScore.text, war.labRightScore.text));
        Assert.Equal(0.75f, war.sliderScore.value, 3);
        Assert.Equal(5, war.enemyMainShip.GetComponent<MilitaryShip>().ShipDat.ship_id);
        // The own flagship, damaged (3 of 5), keeps the shield its four surviving ships give it.
        Assert.True(war.myMainShip.GetComponent<MilitaryShip>().baohuzhao.activeSelf);

        UICamera.Click(war.enemyMainShip);
        Assert.Equal(GameTools.GetErrCodeText(1068), LastTip());
        UICamera.Click(war.enemyShip[1]);
        Assert.Equal(2, ReadRequest<GetForcesWarAttackTargetRequest>(502).ship_id);

        BattleRole gus = new BattleRole() { id = 7001, name = "Gus", ship = new ShipUnit() { id = 19502, level = 1, morale = 50 } };
        gus.unit.Add(new BattleUnit() { level = 10, pos = 4, soulId = 3303 });
        Reply(2502, new GetForcesWarAttackTargetResponse() { target_role = { gus } });
        UICamera.Click(Last<MilitarySelectPkHeroPanel>().transform.Find("Container/GameObject/Grid/goEnemy1/BtnAttack").gameObject);
        WaitForReady();
        ReadRequest(507);
        Reply(2507, new GetMilitaryEnemyResponse() { result = MilitaryResult.SUCCESS, defer = gus });
        PlaceTwoSoulsAndFight();
        ReadRequest(503);
        FightToEnd(2503, btl => new ForcesWarAttackResponse() { battle = btl }, gus);
        ReadRequest(504);
        Reply(2504, new ForcesWarBattleFinishResponse() { win = 1 });
        Assert.Equal(new[] { 5103, 3101 }, Last<MilitaryWinPanel>().herosExp.ConvertAll(h => h.avatarId).ToArray());
        DataPool pool = Singleton<DataPool>.Instance;
        PersistentModel.Reset(pool.loginVo.player != null ? (object)pool.loginVo.player.playerId : "", pool.roleId, PersistentModel.GetIdentity(PersistentModel.Kind.MilitaryFight), PersistentModel.mName);
        Close();
    }
}
