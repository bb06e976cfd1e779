/*
 * Holds battle data shared between the ready screen and the battle scene. InitFightData rebuilds
 * both sides from a server Battle. The attacker goes on the left and the defender on the right,
 * each unit becoming an army, a hero and six soldiers, plus an optional mother ship. The guide
 * battle fills the same collections through InitNewGuideBattle.
 */
using System;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;

/// <summary>
/// 准备界面和战斗场景之间共享的战斗数据：准备数据、出征阵型，以及进战斗时两边的部队、机娘、士兵和母舰。
/// </summary>
public class GlobalShareFightData
{
    private static GlobalShareFightData _instance;
    public static GlobalShareFightData Instance
    {
        get
        {
            if (_instance == null)
                _instance = new GlobalShareFightData();
            return _instance;
        }
    }

    public ReadyFightModel readyFightModel = new ReadyFightModel();
    public PersistentModel persistentData;
    public List<object> enemyBattleUnits = new List<object>();
    public int fightTimeLimit;
    public int curMapIndex;

    public List<ArmyData> leftArmyData = new List<ArmyData>();
    public List<ArmyData> rightArmyData = new List<ArmyData>();
    public Dictionary<int, HeroData> leftHeros = new Dictionary<int, HeroData>();
    public Dictionary<int, HeroData> rightHeros = new Dictionary<int, HeroData>();
    public Dictionary<int, List<FightData>> leftSoliders = new Dictionary<int, List<FightData>>();
    public Dictionary<int, List<FightData>> rightSoliders = new Dictionary<int, List<FightData>>();
    public MotherShipData leftMotherShip;
    public MotherShipData rightMotherShip;

    /// <summary>
    /// Only the per-side collections and ships are reset. readyFightModel, persistentData,
    /// enemyBattleUnits, fightTimeLimit and curMapIndex keep their values.
    /// </summary>
    public void Clear()
    {
        leftArmyData.Clear();
        rightArmyData.Clear();
        leftHeros.Clear();
        rightHeros.Clear();
        leftSoliders.Clear();
        rightSoliders.Clear();
        leftMotherShip = null;
        rightMotherShip = null;
    }

    /// <summary>按服务器下发的战斗建两边的部队：进攻方在左，防守方在右。</summary>
    public void InitFightData(Battle btl)
    {
        Clear();
        // A null battle leaves both sides empty after the reset.
        if (btl == null)
            return;
        // A non-positive seconds value keeps the previous fightTimeLimit.
        if (btl.seconds > 0)
            fightTimeLimit = btl.seconds;
        AddSide(btl.atker, true);
        AddSide(btl.defer, false);
    }

    void AddSide(BattleRole role, bool isLeft)
    {
        if (role == null)
            return;
        // Units are added in the order role.unit lists them.
        foreach (BattleUnit unit in role.unit)
            AddUnit(unit.pos, unit.soulId, isLeft);
        // A missing ship or id 0 leaves that side's ship null, since Clear already reset it.
        if (role.ship == null || role.ship.id == 0)
            return;
        List<int> skillIds = new List<int>();
        foreach (SkillUnit skill in role.ship.skill)
            skillIds.Add(skill.id);
        MotherShipData ship = new MotherShipData(role.ship.id, role.ship.level, role.ship.equipId, skillIds.ToArray(), isLeft ? SideType.LeftSide : SideType.RightSide);
        ship._curMorale = (float)role.ship.morale;
        if (isLeft)
            leftMotherShip = ship;
        else
            rightMotherShip = ship;
    }

    /// <summary>新手引导战斗：left_list/right_list 里是 NewBattleGuideUnit。</summary>
    public void InitNewGuideBattle(List<object> list, bool isLeft)
    {
        // Nothing is cleared here, so callers must reset the data first. Every list element must
        // be a NewBattleGuideUnit, or the foreach cast throws.
        foreach (NewBattleGuideUnit unit in list)
            AddUnit(unit.net_pos, unit.soulId, isLeft);
        // 引导没有给敌方母舰，而战斗面板(FightControlPanel.SetShip)两边的母舰都读：右边用默认母舰，不带技能，也不生成。
        if (!isLeft)
            rightMotherShip = new MotherShipData(SystemDataContant.curMotherShipId, new int[0], SideType.RightSide);
    }

    // 每个机娘一支部队：ArmyData、HeroData，和 6 个指向同一 HeroData 的 FightData(同 SelectHeroPanel 的本地调试战斗)。
    void AddUnit(int pos, int soulId, bool isLeft)
    {
        SideType side = isLeft ? SideType.LeftSide : SideType.RightSide;
        ArmyData armyData = new ArmyData(pos, side, soulId);
        HeroData heroData = new HeroData(side, soulId);
        List<FightData> soldiers = new List<FightData>();
        // All six soldiers reference the same HeroData, so changing the hero shows in each of
        // them.
        for (int m = 0; m < 6; m++)
            soldiers.Add(new FightData(m, heroData));
        (isLeft ? leftArmyData : rightArmyData).Add(armyData);
        (isLeft ? leftHeros : rightHeros)[armyData.index] = heroData;
        (isLeft ? leftSoliders : rightSoliders)[armyData.index] = soldiers;
    }
}
