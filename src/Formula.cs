/*
 * Holds static numeric formulas for panels. Slot and level lookups read a fixed open-level table.
 * Experience and cost curves are closed-form. Hero power sums three attribute arrays from
 * DataPool. Ship properties combine per-level growth from the ship config with equipment bonuses.
 * Nothing here stores state; each call reads only its arguments and the data pools.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 客户端用到的数值公式：升级经验、体力上限、上阵人数、刷新/补签消耗、战斗力和母舰属性。
/// </summary>
public class Formula
{
    /// <summary>上阵人数限制：前几种按等级求人数，后几种按人数求所需等级。</summary>
    public enum CurSoulNumLimitType
    {
        /// <summary>
        /// These types, and any other value outside the second group, count how many slots a given
        /// level opens.
        /// </summary>
        min, getNum, Level, wanyao, DefendMatrix,
        /// <summary>
        /// These three treat value as a slot number and return the level that opens it.
        /// </summary>
        max, getLevel, SoulNum,
    }

    // 第 n 个(从 1 数)上阵位开放的玩家等级，最多 6 个
    private static readonly int[] soulNumOpenLevel = { 1, 1, 1, 8, 16, 25 };

    public static int GetCurSoulNumLimit(int value, CurSoulNumLimitType type)
    {
        switch (type)
        {
            case CurSoulNumLimitType.max:
            case CurSoulNumLimitType.getLevel:
            case CurSoulNumLimitType.SoulNum:
                // Value is clamped to 1..6 first. Slot 5 gives 16, slot 9 gives 25, and slot 0
                // gives 1.
                return soulNumOpenLevel[Mathf.Clamp(value, 1, soulNumOpenLevel.Length) - 1];
            default:
                int num = 0;
                // This counts table entries at or below the level. Level 10 passes 1, 1, 1 and 8,
                // giving 4. Level 0 gives 0.
                foreach (int lv in soulNumOpenLevel)
                    if (value >= lv)
                        num++;
                return num;
        }
    }

    /// <summary>机娘从 level 升到下一级要的经验。</summary>
    public static int GetSoulExp(int level)
    {
        // Level 3 needs 90 + 120 + 50 = 260 experience.
        return level * level * 10 + level * 40 + 50;
    }

    /// <summary>界面显示的体力上限：60 加玩家等级。</summary>
    public static int GetCurShowEnergyLimit(int level)
    {
        return 60 + level;
    }

    // 刷新消耗：第 refreshNum+1 次刷新 = min(基础 + 次数 × 涨幅, 上限)
    private static int FreshConsume(int refreshNum, int baseCost, int step, int max)
    {
        // The cost grows linearly and then stays at max. For example, base 20 and step 10 at
        // refreshNum 5 cost 70.
        return Mathf.Min(baseCost + refreshNum * step, max);
    }

    public static int BlackStoreFreshConsume(int refreshNum)
    {
        // With step 10, the cost reaches the cap of 200 at refreshNum 18.
        return FreshConsume(refreshNum, 20, 10, 200);
    }

    public static int ArenaStoreFreshConsume(int refreshNum)
    {
        // With step 20, the cost reaches 200 at refreshNum 9. The tower, guild and morra stores
        // use the same curve.
        return FreshConsume(refreshNum, 20, 20, 200);
    }

    public static int TowerStoreFreshConsume(int refreshNum)
    {
        return FreshConsume(refreshNum, 20, 20, 200);
    }

    public static int GuildStoreFreshConsume(int refreshNum)
    {
        return FreshConsume(refreshNum, 20, 20, 200);
    }

    public static int MorraStroeFreshConsume(int refreshNum)
    {
        return FreshConsume(refreshNum, 20, 20, 200);
    }

    /// <summary>补签：今天已经补签了几天，每多补签 1 天多花 10 钻石。</summary>
    public static int GetSignInBuCost(int signInTodayBuDaysYet)
    {
        // The first make-up sign-in of a day costs 10, and the third costs 30.
        return (signInTodayBuDaysYet + 1) * 10;
    }

    public static int GetShipSkilUpdateGold(int skillLv)
    {
        // Skill level 3 costs 3000 gold and, in the next method, 3 materials.
        return skillLv * 1000;
    }

    public static int GetShipSkilUpdateMaterialNum(int skillLv)
    {
        return skillLv;
    }

    /// <summary>机娘战斗力：自身、装备、改造三部分的生命/攻击/防御/光抗加在一起。</summary>
    public static int GetSoulBattlePower(long id)
    {
        DataPool pool = Singleton<DataPool>.Instance;
        // A hero not in herosDic has power 0, before any attribute array is read.
        if (!pool.herosDic.ContainsKey(id))
            return 0;
        float power = 0;
        foreach (float[] a in new float[][] { pool.getHeroAttribute(id), pool.getHeroEquipExternAttribute(id), pool.getHeroRefactorAttribute(id) })
            power += a[0] * 0.2f + a[1] + a[2] * 1.5f;
        return (int)power;
    }

    // 母舰属性：每级成长(配置里的 "+5" 之类) × 等级，加上装备的固定加成(flatType)，再乘装备的百分比加成(percentType)。
    private static float ShipProp(string lvup, int level, List<int> equipIDList, ShipEquipBuffType flatType, ShipEquipBuffType percentType)
    {
        float grow;
        // If the text does not parse, growth is 0, so only equipment bonuses remain.
        float.TryParse(lvup, out grow);
        float add = 0, percent = 0;
        foreach (int equipId in equipIDList)
        {
            CfgShipEquipVo vo = StaticDataPool.configShipEquipPool.GetCfgShipEquipVo(equipId);
            if (vo == null)
                continue;
            // Only effect1 of each equipment is read. Each item adds to either the flat sum or the
            // percent sum, never both. Ids with no config row are skipped.
            if (vo.effect1_type == (int)flatType)
                add += vo.effect1_number;
            else if (vo.effect1_type == (int)percentType)
                percent += vo.effect1_number;
        }
        // Growth 5, level 10, flat 20 and percent 10 give (50 + 20) × 1.1 = 77.
        return (grow * level + add) * (1 + percent / 100f);
    }

    public static float GetAtkPower(int id, int level, List<int> equipIDList)
    {
        // The ship id needs a config row, because its growth text is read straight from vo.
        CfgShipVo vo = StaticDataPool.configShipPool.GetConfigShipVo(id);
        return ShipProp(vo.lan_skill_up, level, equipIDList, ShipEquipBuffType.AtkPower, ShipEquipBuffType.AtkPowerPercent);
    }

    public static float GetAtkShipPower(int id, int level, List<int> equipIDList)
    {
        CfgShipVo vo = StaticDataPool.configShipPool.GetConfigShipVo(id);
        return ShipProp(vo.ship_skill_lvup, level, equipIDList, ShipEquipBuffType.AtkShipPower, ShipEquipBuffType.AtkShipPowerPercent);
    }

    public static float GetECM(int id, int level, List<int> equipIDList)
    {
        CfgShipVo vo = StaticDataPool.configShipPool.GetConfigShipVo(id);
        return ShipProp(vo.ecm_skill_lvup, level, equipIDList, ShipEquipBuffType.ECM, ShipEquipBuffType.ECMPercent);
    }

    public static float GetResistECM(int id, int level, List<int> equipIDList)
    {
        CfgShipVo vo = StaticDataPool.configShipPool.GetConfigShipVo(id);
        return ShipProp(vo.combat_ecm_skill_lvup, level, equipIDList, ShipEquipBuffType.ResistECM, ShipEquipBuffType.ResistECMPercent);
    }

    public static float Recover(int id, int level, List<int> equipIDList)
    {
        CfgShipVo vo = StaticDataPool.configShipPool.GetConfigShipVo(id);
        return ShipProp(vo.charge_skill_lvup, level, equipIDList, ShipEquipBuffType.Recover, ShipEquipBuffType.RecoverPercent);
    }
}
