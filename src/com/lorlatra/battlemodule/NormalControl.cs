/*
 * Drives one battle unit through a state machine of stand, move, attack, dead and win states, and
 * gives those states their targeting, facing and damage helpers. Init must run before mUpdate,
 * which does nothing while fsm is null. Attack rolls dodge and crit, adds to the attacker's
 * HeroData total and passes the damage to the target's BeAttacked, which lowers fightData.dqxl.
 * Reaching 0 runs Die, which switches to the dead state and tells the owning army.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 普通战斗里的一个单位(部队的机娘或士兵)：由 ArmyManager 每帧驱动状态机，索敌、移动、攻击、挨打和死亡。
    /// isdeadByOther：只有外部(引导)能打死它；skillOnlyByOther：只有外部能让它放技能。
    /// </summary>
    public class NormalControl : HeroControl
    {
        public enum ForceSource
        {
            guide,
            Other,
        }

        public bool isdeadByOther = false;
        public bool skillOnlyByOther = false;
        public bool isHero;
        public ArmyControlV2 army;

        public void Init(ArmyControlV2 army, HeroData heroData, FightData fightData, bool isHero)
        {
            this.army = army;
            this.heroData = heroData;
            this.fightData = fightData;
            this.isHero = isHero;
            // Left-side units start facing right; all others start facing left.
            isFacingRight = heroData.sideType == SideType.left;
            curEnemy = null;

            fsm = new FsmMgr();
            // Stand is the initial state. State names are the HeroState names, so SwitchState can
            // look states up by string.
            fsm.AddInitState(new StandHeroState(this) { stateName = HeroState.stand.ToString() });
            fsm.AddState(new MoveHeroState(this) { stateName = HeroState.move.ToString() });
            fsm.AddState(new AttackHeroStateV4(this) { stateName = HeroState.attack.ToString() });
            fsm.AddState(new DeadHeroState(this) { stateName = HeroState.dead.ToString() });
            fsm.AddState(new WinHeroState(this) { stateName = HeroState.win.ToString() });
        }

        public void mUpdate()
        {
            if (fsm != null)
                fsm.Update();
        }

        public void SwitchState(HeroState state)
        {
            fsm.SwitchState(state.ToString());
        }

        /// <summary>
        /// 按 searchEnemyState 找最近的活着的敌人；敌方已经没人时返回 null。
        /// </summary>
        public NormalControl SearchEnemy()
        {
            // The opposing side is sides[1] for a left unit and sides[0] otherwise.
            SideControl enemySide = ArmyManager.Current.sides[heroData.sideType == SideType.left ? 1 : 0];
            NormalControl nearest = null;
            float nearestDistance = float.MaxValue;
            foreach (ArmyControlV2 enemyArmy in enemySide.allArmyList)
            {
                foreach (NormalControl enemy in enemyArmy.nomalControlList)
                {
                    if (enemy.isDead) continue;
                    float distance = Distance(enemy);
                    // The strict comparison keeps the first unit found when distances tie.
                    if (distance < nearestDistance)
                    {
                        nearest = enemy;
                        nearestDistance = distance;
                    }
                }
            }
            return nearest;
        }

        public float Distance(HeroControl other)
        {
            Vector3 d = other.transform.position - transform.position;
            // Only x and y count; z is ignored.
            return Mathf.Sqrt(d.x * d.x + d.y * d.y);
        }

        public bool EnemyInRange()
        {
            // Range is inclusive: a distance exactly equal to fire_range counts as in range.
            return curEnemy != null && Distance(curEnemy) <= heroData.fire_range;
        }

        public void FaceToEnemy()
        {
            // Equal x counts as not right, so the unit faces left.
            if (curEnemy != null)
                isFacingRight = curEnemy.transform.position.x > transform.position.x;
        }

        /// <summary>
        /// 打目标一下：伤害 = 攻击 - 防御(至少 1)，按暴击率乘暴击伤害；普攻会被闪避，技能不会。
        /// </summary>
        public void Attack(NormalControl target, bool isSkill)
        {
            if (target == null || target.isDead) return;
            if (!isSkill && Random.Range(0f, 100f) < target.heroData.dodge)
                return;
            // Example: atk 120 against def 50 gives 70, and with crit_multi 150 a crit gives 105.
            // A def at or above atk still deals 1. Skills skip the dodge roll above.
            float damage = Mathf.Max(1f, heroData.atk - target.heroData.def);
            if (Random.Range(0f, 100f) < heroData.crit)
                damage = damage * heroData.crit_multi / 100f;
            // The full damage, truncated, is credited even if isdeadByOther leaves the target at
            // 1. Soldiers sharing the hero's HeroData add to the same total.
            heroData.TotalDamage += (int)damage;
            target.BeAttacked(damage);
        }

        /// <summary>
        /// 挨打：isdeadByOther 的单位最少留 1 点血。
        /// </summary>
        public void BeAttacked(float damage)
        {
            if (isDead) return;
            fightData.dqxl -= damage;
            // Example: 5 hp taking 10 would reach -5 but is raised to 1, so ordinary hits never
            // reach Die.
            if (isdeadByOther && fightData.dqxl < 1)
                fightData.dqxl = 1;
            if (fightData.dqxl <= 0)
                Die();
        }

        /// <summary>
        /// 外部(引导)强制造成的伤害，不受 isdeadByOther 限制。
        /// </summary>
        public void BeForceAttacked(int damage, ForceSource source)
        {
            if (isDead) return;
            fightData.dqxl -= damage;
            if (fightData.dqxl <= 0)
                Die();
        }

        void Die()
        {
            // Overkill is clamped so dqxl does not stay negative.
            fightData.dqxl = 0;
            SwitchState(HeroState.dead);
            army.OnUnitDead(this);
        }
    }
}
