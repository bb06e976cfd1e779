using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// The campaign from the hub's chuzhengB (chapters, levels, star boxes, sweep, reset) and
// the fight reached by clicks from there to the result panel.
[Collection("Player")]
public class CampaignJobsTests
{
    const string Chapter = "MainScene/BATTLE_ECTYPEPanel(Clone)";
    const string Challenge = "MainScene/EctypeChallengePanel(Clone)";

    // The hub with ectype 101 (3 stars) and 102 (2 stars, its 5 attacks of the day spent), 300 diamonds, 60 energy, soul 501; chuzhengB,
    // then chapter 1.
    static FuBenInitShowPanel OpenChapterOne()
    {
        EnterMainScene(new CacheUnit() { optType = 1, ectype = new CacheEctype() { ectypeId = 102, star = 2, dayAtkNum = 5 } },
            new CacheUnit() { optType = 2, roler = new CacheRoler() { diamond = 300, energy = 60 } },
            new CacheUnit() { optType = 1, soul = new CacheSoul() { id = 501, soulId = 3101, level = 10, quality = 1, equips = "0,0,0,0,0,0",
                skill_lv_1 = 1, skill_lv_2 = 1, skill_lv_3 = 1, skill_lv_4 = 1, skill_lv_5 = 1 } });
        // The role reply carries the claimed star boxes (none yet).
        Singleton<DataPool>.Instance.acountInfo.chapterStarRec = "[]";
        UICamera.Click(HubButton("chuzhengB"));
        Click("MainScene/FightDoor(Clone)/center/ScrollCenter/Grid/0/chapterBg");
        Player.Step();
        return (FuBenInitShowPanel)Panel(PANEL_ID.FuBenInitShowPanel);
    }

    // The chapter shows its levels from cfg_ectype and the stars won; the 3-star box is claimed (64 → 2064)
    // and kept; level 102 has no attacks left (tip 8093), a reset for diamonds (65 → 2065 and the server's cache)
    // gives them back; a sweep needs a ship with durability (else the repair panel), buys the missing sweep
    // tickets with diamonds and shows the rewards of the reply (63 → 2063).
    [Fact]
    public void ChapterStarBoxResetAndSweep()
    {
        FuBenInitShowPanel chapter = OpenChapterOne();
        Assert.Equal(new[] { 101, 102, 103 }, chapter.levels.ConvertAll(l => l.unitInfo.ectypeId).ToArray());
        Assert.Equal("5", chapter.basePanel.label[0].text);

        BoxRewardPanel box = chapter.basePanel.view[2].GetComponent<BoxRewardPanel>();
        Assert.Equal(BoxRewardPanel.BoxState.boxOpenIng, box.boxState);
        Click(Chapter + "/view[2]/btnTips");
        Assert.Equal(11, ReadRequest<RecChapterStarRewardRequest>(64).chapterRewardId);
        Reply(2064, new RecChapterStarRewardResponse() { reward = new CommonReward() { gold = 500 } });
        Assert.Equal(new[] { 11 }, Singleton<DataPool>.Instance.GetAllFuBenBoxProgress().ToArray());
        Assert.Equal(BoxRewardPanel.BoxState.boxOpenFinish, box.boxState);
        Assert.Equal(BoxRewardPanel.BoxState.boxOpenNo, chapter.basePanel.view[3].GetComponent<BoxRewardPanel>().boxState);

        Click(Chapter + "/grid[1]/102/btn");
        EctypeChallengePanel challenge = Last<EctypeChallengePanel>();
        Assert.Equal("0", challenge.labLeftChallengeNum.text);
        Click(Challenge + "/GameObject/bg/selectModeMgr/normal_challenge");
        Click(Challenge + "/btnSaoDang");
        Assert.Equal(GameTools.GetErrCodeText(8093), LastTip());

        Click(Challenge + "/reset_btn");
        Player.Step();
        ConfirmPanel confirm = Last<ConfirmPanel>();
        Assert.Equal(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(1038), new[] { "30", "0", "3" }), confirm.txtDesc.text);
        UICamera.Click(confirm.btnOK);
        Player.Step(5);
        Assert.Equal(102, ReadRequest<ResetEctypeAtkNumRequest>(65).ectypeId);
        // The server's cache sets ectype 102's attacks of the day back to 0 and counts the reset: CacheResponse
        // {cache: {optType 2, ectype {ectypeId 102, dayAtkNum 0, dayResetNum 1}}} (a zero protobuf-net would leave out).
        UnitySingleton<LoginNetLogicHandler>.Instance.HandleLogic(2015, 0, new byte[] { 0x0A, 0x0A, 0x08, 0x02, 0x22, 0x06, 0x08, 102, 0x18, 0x00, 0x20, 0x01 });
        Reply(2065, new ResetEctypeAtkNumResponse());
        Assert.Equal("5", challenge.labLeftChallengeNum.text);
        Assert.True(challenge.btnKaizhan.gameObject.activeSelf);

        Click(Challenge + "/btnSaoDang");
        Assert.True(Panel(PANEL_ID.ShipRepairPanel).isVisable);
        Assert.False(Panel(PANEL_ID.SaodangPanel).isVisable);
        Panel(PANEL_ID.ShipRepairPanel).Hide();
        CacheResponse cache = new CacheResponse();
        cache.cache.Add(new CacheUnit() { optType = 2, ship = new CacheShip() { id = 7, durable = 800 } });
        Reply(2015, cache);
        Click(Challenge + "/btnSaoDang");
        Assert.True(Panel(PANEL_ID.SaodangPanel).isVisable);
        Click("MainScene/SweepPanel(Clone)/GameObject/bg/btn");
        Player.Step();
        confirm = Last<ConfirmPanel>();
        Assert.Equal(GameTools.GetErrCodeText(8094, "10"), confirm.txtDesc.text);
        UICamera.Click(confirm.btnOK);
        Player.Step(5);
        SweepEctypeRequest sweep = ReadRequest<SweepEctypeRequest>(63);
        Assert.Equal((102, 2, 1, 7L), (sweep.ectypeId, sweep.diff, sweep.num, sweep.ship_db_id));
        SweepEctypeResponse swept = new SweepEctypeResponse();
        swept.reward.Add(new BattleReward() { gold = 400 });
        swept.reward[0].exp.Add(new BattleExp() { type = 0, addExp = 30 });
        Reply(2063, swept);
        Player.Step();
        PanelUnit result = Panel(PANEL_ID.SaoDangResutlPanel);
        Assert.True(result.isVisable);
        Assert.False(Panel(PANEL_ID.SaodangPanel).isVisable);
        Assert.Equal(new[] { "30", "400" }, new[] { result.basePanel.label[1].text, result.basePanel.label[2].text });
        Close();
    }

    // By clicks: the level's fight button fills the fight model from cfg_ectype and starts the fight
    // scene; the formation's list places souls by taps; the attack request carries the formation; after the
    // carrier fight and the armies' fight the finish reply opens the win panel with each soul's experience, and its
    // button brings the player back to the chapter.
    [Fact]
    public void LevelFightButtonRunsTheFightToTheWinPanelAndBack()
    {
        OpenChapterOne();
        CacheResponse cache = new CacheResponse();
        cache.cache.Add(new CacheUnit() { optType = 2, ship = new CacheShip() { id = 7, durable = 800 } });
        Reply(2015, cache);
        // cfg_ship_const opens four skill fields; the shared start's ship has three.
        Ship ship = Singleton<ShipMgr>.Instance.GetByDBID(7);
        ship.skill_slots = new[] { ship.skill_slots[0], ship.skill_slots[1], ship.skill_slots[2], new ShipSkillSlot() { isLock = true } };
        // The formation is kept between fights (other tests fight too): start from an empty one.
        GameTools.getPersistInstance(false, PersistentModel.GetIdentity(PersistentModel.Kind.fightingOutside)).ResetAllMarixUnit();
        Click(Chapter + "/grid[1]/101/btn");
        Click(Challenge + "/GameObject/bg/selectModeMgr/easy_challenge");
        Click(Challenge + "/btnKaizhan");
        ReadyFightModel model = DataPool.shareFightData.readyFightModel;
        Assert.Equal((1, 101, (int)mlevel.easy, 1), (model.battleType, model.ectype_ectypeId, model.ectype_diff, model.mapIndex));
        for (int i = 0; i < 30 * 20 && (CurLevelStateManagerV2.Instance.fsm == null || CurLevelStateManagerV2.Instance.fsm.curStateName != "Ready"); i++)
            Player.Step();
        Player.Step(30);
        Assert.Equal(101, ReadRequest<GetEctypeEnemyRequest>(66).ectypeId);

        Click("ReadyFightScene/SelectHeroPanelV2(Clone)/view[2]/heroGrid/501 : 3101 :  Aria");
        Assert.Equal(1, DataPool.shareFightData.persistentData.curStandSoulNum);
        Click("ReadyFightScene/SelectHeroPanelV2(Clone)/btn_fighting");
        AtkEctypeRequest atk = ReadRequest<AtkEctypeRequest>(61);
        Assert.Equal((101, 1, "0,0,0,0,0,0,0,501,0"), (atk.ectypeId, atk.diff, atk.matrix));

        Battle battle = new Battle() { seconds = 90, atker = new BattleRole() { ship = new ShipUnit() { id = 19501, level = 1 } },
            defer = new BattleRole() { ship = new ShipUnit() { id = 19502, level = 1 } } };
        battle.atker.unit.Add(new BattleUnit() { pos = 7, soulId = 3101, level = 10 });
        battle.defer.unit.Add(new BattleUnit() { pos = 1, soulId = 3303, level = 1 });
        Reply(2061, new AtkEctypeResponse() { battle = battle });
        PanelUnit carrier = Panel(PANEL_ID.CarrierBattleResultsPanel);
        for (int i = 0; i < 30 * 30 && !carrier.isVisable; i++)
            Player.Step();
        // cfg_ship: the enemy's 19502 has more ship fire than 19501 (6 to 5 a level), so the carrier fight is lost.
        Assert.Equal(CarrierBattleResult.LOSE, Singleton<ShipFightModel>.Instance.carrierBattleResult);
        Click("FightScene/CarrierBattleResultsPanel(Clone)/GotoButton");
        // The speed button (role level 12, const 48 asks 10) doubles the fight's speed, and back.
        UILabel speed = Program.Find("FightScene/FightControlPanelV2(Clone)/buttomLeft2/add_speed_btn").GetComponent<UILabel>();
        Click("FightScene/FightControlPanelV2(Clone)/buttomLeft2/add_speed_btn");
        Assert.Equal(("X2", 2f), (speed.text, Time.timeScale));
        Click("FightScene/FightControlPanelV2(Clone)/buttomLeft2/add_speed_btn");
        Assert.Equal(("X1", 1f), (speed.text, Time.timeScale));
        for (int i = 0; i < 30 * 150 && CurLevelStateManagerV2.Instance.fsm.curStateName != "End"; i++)
            Player.Step();
        Player.Step(30 * 3);
        Assert.Equal(BattleType.BATTLE_ECTYPE, ReadRequest<BattleFinishRequest>(62).type);

        BattleReward reward = new BattleReward() { gold = 100 };
        reward.exp.Add(new BattleExp() { type = 0, level = 12, addExp = 20 });
        reward.exp.Add(new BattleExp() { type = 1, avatarId = 3101, exp = 40, expMax = 100, addExp = 25 });
        Reply(2062, new BattleFinishResponse() { type = BattleType.BATTLE_ECTYPE, win = 1, reward = reward });
        Player.Step(30);
        PanelUnit win = Panel(PANEL_ID.WinPanel);
        Assert.True(win.isVisable);
        Assert.Equal(new[] { "20", "100" }, new[] { win.basePanel.label[1].text, win.basePanel.label[2].text });
        ArenaScene_Fomation_LevelUnit soul = Last<ArenaScene_Fomation_LevelUnit>();
        Assert.Equal(("40/100", "+25"), (soul.lableTab.text, soul.exp.text));

        UICamera.Click(win.basePanel.btns[0]);
        Player.Step(30 * 10);
        Assert.IsType<MainScene>(Singleton<SceneMgr>.Instance.current);
        Assert.True(Panel(PANEL_ID.FuBenInitShowPanel).isVisable);
        Close();
    }

    // The threat a troop type rolls against an enemy comes from its own type's row of cfg_init_threat, the
    // enemy type's "min:max" (min reached, max left out); an enemy or a friend of the formation, given only its
    // soul id, has the troop type of its cfg_soul row (3303: gedou); an unknown type adds no threat.
    [Fact]
    public void ThreatRollsInTheOwnRowForTheEnemysTroopType()
    {
        Start();
        ReadyFightModel.HeroInfo enemy = new ReadyFightModel.HeroInfo() { heroId = 3303 };
        Assert.Equal((int)BingZhongType.gedou, enemy.type);
        System.Collections.Generic.HashSet<int> rolls = new System.Collections.Generic.HashSet<int>();
        for (int i = 0; i < 300; i++)
            rolls.Add(StaticInitThreatDataPool.Instatnce.ReRandomThreat(BingZhongType.juji, (BingZhongType)enemy.type));
        Assert.Equal(new[] { 11, 12, 13, 14, 15 }, new System.Collections.Generic.SortedSet<int>(rolls));
        Assert.Equal(0, StaticInitThreatDataPool.Instatnce.ReRandomThreat(BingZhongType.juji, BingZhongType.None_Type));
    }
}
