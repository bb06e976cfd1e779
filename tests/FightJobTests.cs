using System.IO;
using System.Net;
using System.Net.Sockets;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;

// A fight from the fightStart state through the ready scene, the attack request and its
// reply, the ship fight and the armies' fight to the finish request the client sends.
[Collection("Player")]
public class FightJobTests
{
    TcpListener server;
    BinaryReader client;

    static void Reply(int code, object message)
    {
        MemoryStream ms = new MemoryStream();
        ProtoBuf.Serializer.Serialize(ms, message);
        UnitySingleton<LoginNetLogicHandler>.Instance.HandleLogic(code, 0, ms.ToArray());
    }

    // The next request of that code the client sends, its body decoded.
    T ReadRequest<T>(int code)
    {
        while (true)
        {
            byte[] head = client.ReadBytes(8);
            int length = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
            int read = (head[4] << 24) | (head[5] << 16) | (head[6] << 8) | head[7];
            byte[] body = client.ReadBytes(length - 4);
            if (read == code) return ProtoBuf.Serializer.Deserialize<T>(new MemoryStream(body));
        }
    }

    // Logs in as the server would answer: the role, then its cache with three souls, a ship and a cleared ectype.
    void EnterGame()
    {
        TestGame.Start();
        server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        NetworkManager net = UnitySingleton<NetworkManager>.Instance;
        net.login_channel_unit.ip = "127.0.0.1";
        net.login_channel_unit.port = ((IPEndPoint)server.LocalEndpoint).Port;
        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.readyLinkGameServer);
        TcpClient socket = server.AcceptTcpClient();
        socket.ReceiveTimeout = 5000;
        client = new BinaryReader(socket.GetStream());

        Reply(2010, new RoleResponse() { roler = new Roler() { rolerId = 10086, guideStep = 5 } });
        CacheResponse cache = new CacheResponse() { tm = 1767230000 };
        cache.cache.Add(new CacheUnit() { optType = 1, roler = new CacheRoler() { nickname = "Ann", level = 12, vipLv = 3, exp = 50, is_active = 1 } });
        cache.cache.Add(new CacheUnit() { optType = 1, ship = new CacheShip() { id = 7, shipId = 19501, level = 1, durable = 100, skillFieldUnlock = { 1, 1, 0, 0 }, skillId = { 0, 0, 0, 0 }, equipId = { 0, 0, 0, 0 } } });
        cache.cache.Add(new CacheUnit() { optType = 1, soul = new CacheSoul() { id = 501, soulId = 3101, level = 10, quality = 1, equips = "0,0,0,0" } });
        cache.cache.Add(new CacheUnit() { optType = 1, soul = new CacheSoul() { id = 502, soulId = 5103, level = 10, quality = 2, equips = "0,0,0,0" } });
        cache.cache.Add(new CacheUnit() { optType = 1, soul = new CacheSoul() { id = 503, soulId = 3303, level = 10, quality = 1, equips = "0,0,0,0" } });
        cache.cache.Add(new CacheUnit() { optType = 1, ectype = new CacheEctype() { ectypeId = 101, star = 3 } });
        Reply(2015, cache);
        Player.Step(30 * 5);
    }

    // From the ectype fight button's model (ectype 101, easy) through the ready scene: the enemy line-up request (66)
    // and its reply, a fight click on an empty formation (tip 1053), two souls placed by taps on the list, the fight click and the
    // confirmation asked for below the level's minimum, the attack request (61) and its reply (2061) carrying both
    // sides, the ship fight, and the carrier result panel's button that starts the armies' fight.
    void RunToFight(int seconds)
    {
        EnterGame();
        EctypeUnitInfo ectype = Singleton<EctypeModel>.Instance.curSelectChapter.ectypes.Find(t => t.ectypeId == 101);
        ReadyFightModel model = new ReadyFightModel();
        model.enemyName = FixTool.GetArrStringToString(ectype.vo.name, " ", ectype.vo.desc);
        model.battleType = (int)BattleType.Ectype;
        model.enemyMatrix = FixUtil.JsonLogic.parseSouls(ectype.vo.soul_diff1);
        Assert.Equal((1, 3303), (model.enemyMatrix[0].pos, model.enemyMatrix[0].soulId));
        Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype = ectype;
        model.ectype_ectypeId = 101;
        model.ectype_diff = (int)mlevel.easy;
        model.mapIndex = ectype.vo.bg_img;
        DataPool.shareFightData.readyFightModel = model;
        model.SetSelectHeroList(FixUtil.getAllSoulType());
        model.SetSelectMotherShipList();
        DataPool.shareFightData.persistentData = GameTools.getPersistInstance(false, PersistentModel.GetIdentity(PersistentModel.Kind.fightingOutside));
        // The formation is kept between fights: start from an empty one.
        DataPool.shareFightData.persistentData.ResetAllMarixUnit();
        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.fightStart);
        for (int i = 0; i < 30 * 20 && (CurLevelStateManagerV2.Instance.fsm == null || CurLevelStateManagerV2.Instance.fsm.curStateName != "Ready"); i++)
            Player.Step();
        Player.Step(30);
        Assert.Equal("Ready", CurLevelStateManagerV2.Instance.fsm.curStateName);
        Assert.True(CurLevelManager.current.start);

        Assert.Equal(101, ReadRequest<GetEctypeEnemyRequest>(66).ectypeId);
        BattleRole enemy = new BattleRole() { ship = new ShipUnit() { id = 19502, level = 1, morale = 50 } };
        enemy.unit.Add(new BattleUnit() { pos = 1, soulId = 3303 });
        Reply(2066, new GetEctypeEnemyResponse() { result = EctypeResult.ECTYPE_SUCCESS, defer = enemy });
        Assert.Single(DataPool.shareFightData.enemyBattleUnits);

        SelectHeroPanel panel = (SelectHeroPanel)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.SelectHeroPanel];
        UICamera.Click(panel.startFightBtn);
        Assert.Equal(GameTools.GetErrCodeText(1053), Singleton<SceneMgr>.Instance.current.GetComponentInChildren<TipsPanel>().txtDesc.text);
        // A tap on a soul of the list places it on the first free place of the formation.
        HeroShipListPanel list = panel.heroListView.GetComponent<HeroShipListPanel>();
        UICamera.Click(list.heroGirds.Find(g => g.dbId == 501).gameObject);
        UICamera.Click(list.heroGirds.Find(g => g.dbId == 502).gameObject);
        UICamera.Click(panel.startFightBtn);
        Player.Step();
        ConfirmPanel confirm = Singleton<SceneMgr>.Instance.current.GetComponentInChildren<ConfirmPanel>();
        Assert.Equal(GameTools.GetErrCodeText(8019) + GameTools.GetErrCodeText(8020), confirm.txtDesc.text);
        UICamera.Click(confirm.btnOK);
        AtkEctypeRequest atk = ReadRequest<AtkEctypeRequest>(61);
        Assert.Equal((101, 1, "0,0,0,0,502,0,0,501,0", 7L), (atk.ectypeId, atk.diff, atk.matrix, atk.rsId));

        Battle btl = new Battle() { seconds = seconds, atker = new BattleRole() { ship = new ShipUnit() { id = 19501, level = 1, morale = 50 } }, defer = enemy };
        btl.atker.unit.Add(new BattleUnit() { pos = 7, soulId = 3101 });
        btl.atker.unit.Add(new BattleUnit() { pos = 4, soulId = 5103 });
        Reply(2061, new AtkEctypeResponse() { battle = btl });
        Assert.Equal("ShipFight", CurLevelStateManagerV2.Instance.fsm.curStateName);
        PanelUnit carrier = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.CarrierBattleResultsPanel];
        for (int i = 0; i < 30 * 30 && !carrier.isVisable; i++)
            Player.Step();
        UICamera.Click(carrier.mRoot.transform.Find("GotoButton").gameObject);
        Assert.Equal("Fight", CurLevelStateManagerV2.Instance.fsm.curStateName);
    }

    BattleFinishRequest RunToFinishRequest()
    {
        for (int i = 0; i < 30 * 150 && CurLevelStateManagerV2.Instance.fsm.curStateName != "End"; i++)
            Player.Step();
        Assert.Equal("End", CurLevelStateManagerV2.Instance.fsm.curStateName);
        Assert.IsType<EndScene>(Singleton<SceneMgr>.Instance.current);
        // The end scene sends the finish request 2 s later.
        Player.Step(30 * 3);
        BattleFinishRequest finish = ReadRequest<BattleFinishRequest>(62);
        server.Stop();
        Assert.Equal(BattleType.BATTLE_ECTYPE, finish.type);
        return finish;
    }

    // The armies fight until one side is dead; the finish request reports the winners' surviving heroes
    // at their places with the HP the fight left them, and the seconds left on the clock.
    [Fact]
    public void FightRunsFromFightStartToTheFinishRequest()
    {
        RunToFight(90);
        BattleFinishRequest finish = RunToFinishRequest();

        Assert.Equal(CurLevelManager.ToEndSource.oneSideLose, CurLevelManager.current.curToEndSource);
        Assert.InRange(finish.leftSeconds, 1, 89);
        Assert.Empty(finish.leftDef);
        Assert.Equal(0, finish.leftDefDogface);
        Assert.NotEmpty(finish.leftAtk);
        foreach (BattleSoulLeft hero in finish.leftAtk)
        {
            ArmyControlV2 army = ArmyManager.Current.sides[0].allArmyList.Find(a => a.armyData.netPos == hero.pos);
            Assert.Equal((int)army.heroControl.fightData.dqxl, hero.curHp);
        }
        Assert.True(mDataPool.Instance.battleBothHpModel.leftCurHp < mDataPool.Instance.battleBothHpModel.leftAllHp);

        Reply(2062, new BattleFinishResponse() { type = BattleType.BATTLE_ECTYPE, win = 1, reward = new BattleReward() });
        Player.Step(30);
        Assert.True(Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.WinPanel].isVisable);
    }

    // The fight panel's clock ends a fight that runs out of time: both sides' heroes are reported, with no time left.
    [Fact]
    public void TimeOutEndsTheFightAndReportsBothSides()
    {
        RunToFight(3);
        BattleFinishRequest finish = RunToFinishRequest();

        Assert.Equal(CurLevelManager.ToEndSource.timeOut, CurLevelManager.current.curToEndSource);
        Assert.Equal(0, finish.leftSeconds);
        Assert.Equal(new[] { 7, 4 }, finish.leftAtk.ConvertAll(h => h.pos).ToArray());
        Assert.Equal(new[] { 1 }, finish.leftDef.ConvertAll(h => h.pos).ToArray());
    }

    // After the grading, the ship fire takes the cfg_ship_fight row of the highest ratio_min the ratio reaches, and
    // scales each ship's morale recovery by its side's power correction (per mille): the side that fires harder gets
    // the row's A value, the other its B value.
    [Fact]
    public void ShipFireTakesTheRowOfItsRatioAndCorrectsMoraleRecovery()
    {
        StaticDataPool.configShipPool = new ConfigShipPool();
        StaticDataPool.configShipPool.AddData(FixTool.LoadData("Data/cfg_ship"));
        StaticDataPool.configShipFightPoolV2 = new ConfigShipFightPoolV2();
        StaticDataPool.configShipFightPoolV2.AddData(FixTool.LoadData("Data/cfg_ship_fight"));
        int ship = StaticDataPool.configShipPool._datapool[0].id;
        var cases = new (float left, float right, int row)[] { (100, 100, 1), (104, 100, 1), (120, 100, 2), (100, 200, 3) };
        foreach (var c in cases)
        {
            DataPool.shareFightData.leftMotherShip = new MotherShipData(ship, new int[0], SideType.left);
            DataPool.shareFightData.rightMotherShip = new MotherShipData(ship, new int[0], SideType.right);
            DataPool.shareFightData.leftMotherShip.GetProp<CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat>(ShipProp.AttackValue).Value = c.left;
            DataPool.shareFightData.rightMotherShip.GetProp<CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat>(ShipProp.AttackValue).Value = c.right;
            DataPool.shareFightData.leftMotherShip.curMoralRecover = 10;
            DataPool.shareFightData.rightMotherShip.curMoralRecover = 10;

            Singleton<ShipFightCtrl>.Instance.StartShipFire();

            cfg_ship_fight rule = Singleton<ShipFightModel>.Instance.ship_fight_rule;
            Assert.Equal(c.row, rule.ID);
            int leftCorrection = c.left > c.right ? rule.A_power_correct_value : rule.B_power_correct_value;
            int rightCorrection = c.left > c.right ? rule.B_power_correct_value : rule.A_power_correct_value;
            Assert.Equal(10 * (1 - leftCorrection / 1000f), DataPool.shareFightData.leftMotherShip.curMoralRecover, 4);
            Assert.Equal(10 * (1 - rightCorrection / 1000f), DataPool.shareFightData.rightMotherShip.curMoralRecover, 4);
        }
    }

    // Electronic warfare before the ship fire: the attacker rolls in [min_Ecm, max_Ecm + the equipment's addValue]; the
    // lowest roll fails, max_Ecm or more hits, any other roll hits when the attacker's ECM reaches the target's anti-ECM
    // plus its special resistance. A hit marks the effect on the target and cuts its morale recovery by the effect's
    // strength (per cent).
    [Fact]
    public void EcmJudgeHitsOnItsRollOrOnTheAntiEcm()
    {
        StaticDataPool.configShipPool = new ConfigShipPool();
        StaticDataPool.configShipPool.AddData(FixTool.LoadData("Data/cfg_ship"));
        int ship = StaticDataPool.configShipPool._datapool[0].id;
        int min = SystemDataContant.min_Ecm, max = SystemDataContant.max_Ecm, lowest = 0, highest = 0;
        foreach (float ecm in new[] { 600f, 400f })
            for (int seed = 0; seed < 200; seed++)
            {
                MotherShipData left = DataPool.shareFightData.leftMotherShip = new MotherShipData(ship, new int[0], SideType.left);
                MotherShipData right = DataPool.shareFightData.rightMotherShip = new MotherShipData(ship, new int[0], SideType.right);
                MotherShipData.ShipEquipData.ECMInfo info = new MotherShipData.ShipEquipData.ECMInfo() { ecmType = ShipEquipBuffType.ECM, enemyType = (int)ShipEquipBuffType.ECM, strength = 50 };
                left.EcmShipEquips.Add(new MotherShipData.ShipEquipData() { shipEquipId = 1, ecmInfos = info });
                left.GetProp<CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat>(ShipProp.ECMValue).Value = ecm;
                right.GetProp<CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat>(ShipProp.ECMAntiValue).Value = 500;
                right.curMoralRecover = 10;
                UnityEngine.Random.seed = seed;
                int roll = UnityEngine.Random.Range(min, max + 1);
                UnityEngine.Random.seed = seed;

                Singleton<ShipFightModel>.Instance.Init();
                Singleton<ShipFightCtrl>.Instance.StartECM();

                bool hit = roll != min && (roll >= max || ecm >= 500);
                Assert.Equal(hit ? 1 : 0, right.EcmInfos.Count);
                Assert.Equal(hit ? 5f : 10f, right.curMoralRecover);
                lowest += roll == min ? 1 : 0;
                highest += roll >= max ? 1 : 0;
            }
        Assert.True(lowest > 0 && highest > 0);
    }
}
