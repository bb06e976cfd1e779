/*
 * Builds one unit's combat stats from its hero config, collects the hero's active skills at level
 * 1, and answers which skill may fire next. Stats are public fields that combat code reads
 * directly, and TotalDamage is added to from outside this class.
 */
using System.Collections.Generic;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 一个机娘的战斗属性(cfg_soul)和技能(cfg_skill_value，id = 技能 * 100 + 等级)。
    /// 她的士兵用同一份 HeroData。TotalDamage 是这场战斗里她的部队打出的总伤害。
    /// </summary>
    public class HeroData
    {
        public SideType sideType;
        public int heroId;
        public ConfigHeroVo vo;

        public float hp;
        public float atk;
        public float def;
        public float crit;          // 暴击率(百分比)
        public float crit_multi;    // 暴击伤害(百分比)
        public float dodge;         // 闪避率(百分比)
        public float fire_range;
        public float move_speed;
        public float atk_speed;     // 每秒攻击次数

        public int TotalDamage;
        public List<SkillDataV2> skills = new List<SkillDataV2>();

        public HeroData(SideType sideType, int heroId)
        {
            this.sideType = sideType;
            this.heroId = heroId;
            vo = StaticDataPool.configHeroPool.GetConfigHeroVo(heroId);
            // With no config the stats stay 0 and the skill list stays empty, but sideType and
            // heroId are still set.
            if (vo == null)
                return;
            hp = vo.hp;
            atk = vo.atk;
            def = vo.def;
            crit = vo.crit;
            crit_multi = vo.crit_multi;
            dodge = vo.dodge;
            fire_range = vo.fire_range;
            move_speed = vo.move_speed;
            atk_speed = vo.atk_speed;
            if (vo.skill_ids != null)
            {
                foreach (int skill in vo.skill_ids)
                {
                    cfg_skill_value skillVo;
                    // Only the level-1 row is looked up, e.g. skill 305 maps to 30501. Missing
                    // rows and rows whose isActive is not 1 are skipped, and each kept skill
                    // starts with that row's triggerCd.
                    if (StaticDataPool.configSkillPoolV2 != null && StaticDataPool.configSkillPoolV2._datapoolv2.TryGetValue(skill * 100 + 1, out skillVo) && skillVo.isActive == 1)
                        skills.Add(new SkillDataV2(skillVo.id, skillVo.triggerCd));
                }
            }
        }

        /// <summary>
        /// 现在能放的主动技能：needCheckCd 为 false 时不看冷却(引导强制放技能)。没有就返回 null。
        /// </summary>
        public SkillDataV2 CurCanTriggerSkill(bool needCheckCd)
        {
            // Scans in config order, so the first ready skill wins. With needCheckCd false it
            // returns the first skill whatever its cooldown, and an empty list gives null.
            foreach (SkillDataV2 skill in skills)
            {
                if (!needCheckCd || !skill.isCD)
                    return skill;
            }
            return null;
        }
    }
}
