using CodeStage.AntiCheat.ObscuredTypes;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;

// The rules a fight rests on and a fight itself, through the first commit's own classes. The fight
// drives the engine stand-in's player loop, so the class shares the "Player" collection.
[Collection("Player")]
public class BattleTests
{
    // Rock-paper-scissors: a throw loses only to the one after it (Fist < Cloth < Scissor < Fist);
    // a draw counts as not lost.
    [Fact]
    public void MorraResultLosesOnlyToTheNextThrow()
    {
        CurMorraManager morra = Singleton<CurMorraManager>.Instance;
        int fist = (int)MORRA.Fist, cloth = (int)MORRA.Cloth, scissor = (int)MORRA.Scissor;

        Assert.False(morra.GetMorraResult(fist, cloth));
        Assert.False(morra.GetMorraResult(cloth, scissor));
        Assert.False(morra.GetMorraResult(scissor, fist));
        Assert.True(morra.GetMorraResult(cloth, fist));
        Assert.True(morra.GetMorraResult(fist, scissor));
        Assert.True(morra.GetMorraResult(scissor, scissor));
    }

    // The threat roll takes the own troop type's row of Data/cfg_init_threat and rolls in the
    // enemy type's "min:max" cell, max excluded; an enemy of no troop type gives 0.
    [Fact]
    public void ThreatRollStaysInTheRowOfTheOwnTroopType()
    {
        StaticInitThreatDataPool pool = StaticInitThreatDataPool.Instatnce;
        StaticInitThreatVo gedou = pool.initThreats.Find(t => t.bingzhong_Type == (int)BingZhongType.gedou);
        StaticInitThreatVo juji = pool.initThreats.Find(t => t.bingzhong_Type == (int)BingZhongType.juji);
        for (int i = 0; i < 50; i++)
        {
            Assert.InRange(pool.ReRandomThreat(BingZhongType.gedou, BingZhongType.sheji), gedou.shejiMinThreat, gedou.shejiMaxThreat - 1);
            Assert.InRange(pool.ReRandomThreat(BingZhongType.juji, BingZhongType.tuji), juji.tujiMinThreat, juji.tujiMaxThreat - 1);
        }
        Assert.Equal(0, pool.ReRandomThreat(BingZhongType.gedou, BingZhongType.ALL));
    }

    // Carrier pre-fight: ratio = higher / lower AttackValue; >= 1.5 PERFECT_WIN (ROUT for the right),
    // >= 1.15 WIN (LOSE), >= 1.05 LITTLE_WIN (LITTLE_LOSE), otherwise DRAW; IsLeftShipFireWin is 1 when
    // the left fires harder, 0 when the right does, 2 on a draw.
    [Fact]
    public void ShipFireGradesTheAttackRatio()
    {
        StaticDataPool.configShipPool = new ConfigShipPool();
        StaticDataPool.configShipPool.AddData(FixTool.LoadData("Data/cfg_ship"));
        StaticDataPool.configShipFightPoolV2 = new ConfigShipFightPoolV2();
        StaticDataPool.configShipFightPoolV2._datapool.Add(new cfg_ship_fight(new[] { "1", "9", "1", "0", "0", "0", "0", "0", "0", "0", "0" }));
        int ship = StaticDataPool.configShipPool._datapool[0].id;
        ShipFightModel model = Singleton<ShipFightModel>.Instance;
        var cases = new (float left, float right, CarrierBattleResult result, int leftWin)[]
        {
            (150, 100, CarrierBattleResult.PERFECT_WIN, 1), (149, 100, CarrierBattleResult.WIN, 1), (115, 100, CarrierBattleResult.WIN, 1),
            (114, 100, CarrierBattleResult.LITTLE_WIN, 1), (105, 100, CarrierBattleResult.LITTLE_WIN, 1), (104, 100, CarrierBattleResult.DRAW, 2),
            (100, 150, CarrierBattleResult.ROUT, 0), (100, 115, CarrierBattleResult.LOSE, 0), (100, 105, CarrierBattleResult.LITTLE_LOSE, 0),
            (100, 104, CarrierBattleResult.DRAW, 2), (100, 100, CarrierBattleResult.DRAW, 2),
        };
        foreach (var c in cases)
        {
            DataPool.shareFightData.leftMotherShip = new MotherShipData(ship, new int[0], SideType.left);
            DataPool.shareFightData.rightMotherShip = new MotherShipData(ship, new int[0], SideType.right);
            DataPool.shareFightData.leftMotherShip.GetProp<ObscuredFloat>(ShipProp.AttackValue).Value = c.left;
            DataPool.shareFightData.rightMotherShip.GetProp<ObscuredFloat>(ShipProp.AttackValue).Value = c.right;

            Singleton<ShipFightCtrl>.Instance.StartShipFire();

            Assert.Equal(c.result, model.carrierBattleResult);
            Assert.Equal(c.leftWin, model.IsLeftShipFireWin);
        }
    }

    class EndProbe : FsmState
    {
        public bool entered;
        public override void DoBeforeEntering() { entered = true; }
        public override void Reason() { }
        public override void Act() { }
    }

    // The Fight state spawns both sides from the server's battle (two armies against one of the same
    // soul), starts driving them 2 s later and the armies fight until one side is dead; the level then
    // ends with oneSideLose and the finish request reports the surviving heroes' HP as the fight left
    // them (or the soldiers when no hero survives).
    [Fact]
    public void FightRunsUntilOneSideIsDeadAndReportsTheSurvivors()
    {
        Player.Reset();
        StaticDataPool.configHeroPool = new ConfigHeroPool();
        StaticDataPool.configHeroPool.AddData(FixTool.LoadData("Data/cfg_soul"));
        StaticDataPool.configBingZhongPool = new ConfigBingZhongPool();
        StaticDataPool.configBingZhongPool.AddData(FixTool.LoadData("Data/cfg_bingzhong"));
        int soul = StaticDataPool.configHeroPool.GetList()[0].id;
        DataPool.shareFightData.readyFightModel = new ReadyFightModel() { battleType = 1 };
        Battle btl = new Battle() { seconds = 90, atker = new BattleRole(), defer = new BattleRole() };
        btl.atker.unit.Add(new BattleUnit() { pos = 0, soulId = soul });
        btl.atker.unit.Add(new BattleUnit() { pos = 4, soulId = soul });
        btl.defer.unit.Add(new BattleUnit() { pos = 1, soulId = soul });
        DataPool.shareFightData.InitFightData(btl);

        CurLevelManager level = new GameObject("CurLevelManagerV2").AddComponent<CurLevelManager>();
        new GameObject("ArmyManager").AddComponent<ArmyManager>();
        EndProbe end = new EndProbe() { stateName = CurLevelState.End.ToString() };
        FsmMgr fsm = new FsmMgr();
        fsm.AddInitState(new CurLevelNoneState() { stateName = CurLevelState.None.ToString() });
        fsm.AddState(new CurLevelFightState() { stateName = CurLevelState.Fight.ToString() });
        fsm.AddState(end);
        CurLevelStateManagerV2.Instance.fsm = fsm;
        level.start = true;

        level.SwitchState(CurLevelState.fightStart);
        Player.Step(30);
        Assert.False(ArmyManager.Current.isDriving);
        for (int i = 0; i < 30 * 120 && !end.entered; i++)
            Player.Step();

        Assert.True(end.entered);
        Assert.Equal(CurLevelManager.ToEndSource.oneSideLose, level.curToEndSource);
        Assert.Empty(ArmyManager.Current.sides[1].allArmyList[0].nomalControlList);

        BattleFinishRequest request = new GameObject("EndScene").AddComponent<EndScene>().getFinishRequest();
        Assert.Equal(BattleType.BATTLE_ECTYPE, request.type);
        Assert.Equal(90, request.leftSeconds);
        Assert.Empty(request.leftDef);
        Assert.Equal(0, request.leftDefDogface);
        int soldiers = 0;
        foreach (ArmyControlV2 army in ArmyManager.Current.sides[0].allArmyList)
        {
            soldiers += army.soliderControlList.Count;
            BattleSoulLeft hero = request.leftAtk.Find(t => t.pos == army.armyData.netPos);
            if (army.heroControl == null)
                Assert.Null(hero);
            else
                Assert.Equal((int)army.heroControl.fightData.dqxl, hero.curHp);
        }
        if (request.leftAtk.Count == 0)
            Assert.Equal(soldiers, request.leftAtkDogface);
        Assert.True(mDataPool.Instance.battleBothHpModel.leftCurHp < mDataPool.Instance.battleBothHpModel.leftAllHp);
    }
}
