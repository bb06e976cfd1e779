/*
 * Drives a unit's attack phase in its state machine. Reason leaves the state when the target dies
 * or leaves range. Act counts time, and on each attack tick it either plays a normal attack or
 * picks a skill, which is released on the next Act through ReleaseSkill. A skillData set from
 * outside before the tick is used instead of the unit's own pick.
 */
using System;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 攻击状态：ready 里按攻速(每秒 atk_speed 次)出手，能放技能就切到 releaseSkill 放技能，否则普攻。
    /// 引导可以先填好 skillData 再切子状态，让她放指定的技能；技能放完发 OnQuitUseSkillSignal。
    /// 目标死了回到 stand 重新索敌，目标跑出射程就追(move)。
    /// </summary>
    public class AttackHeroStateV4 : FsmState
    {
        public NormalControl owner;
        public AttackSubState subState = AttackSubState.ready;
        public SkillDataV2 skillData;
        public Action<AttackHeroStateV4> OnQuitUseSkillSignal;
        float attackTimer;

        public AttackHeroStateV4(NormalControl owner)
        {
            this.owner = owner;
        }

        public override void DoBeforeEntering()
        {
            subState = AttackSubState.ready;
            // Starting from 0 means the first hit waits a full interval; with atk_speed 2 that is
            // 0.5 seconds.
            attackTimer = 0;
            owner.FaceToEnemy();
        }

        public void SwitchAttackSubState(AttackSubState newState)
        {
            subState = newState;
        }

        public override void Reason()
        {
            // 放技能的过程中不换状态。
            if (subState == AttackSubState.releaseSkill) return;
            if (owner.curEnemy == null || owner.curEnemy.isDead)
                owner.SwitchState(HeroState.stand);
            else if (!owner.EnemyInRange())
                owner.SwitchState(HeroState.move);
        }

        public override void Act()
        {
            // Does nothing once the machine has left this state.
            if (owner.fsm.curState != this) return;
            if (subState == AttackSubState.releaseSkill)
            {
                ReleaseSkill();
                return;
            }
            attackTimer += Time.deltaTime;
            // An atk_speed at or below 0 means no attacks, and it avoids dividing by zero.
            if (owner.heroData.atk_speed <= 0 || attackTimer < 1f / owner.heroData.atk_speed) return;
            attackTimer = 0;
            // 机娘出手时通知引导(ClickBtnTaskBase 等她的 heroStartFight 弹出她的提示)。
            if (owner.isHero)
                Messenger.Broadcast<int>(FixNotiConst.heroStartFight, owner.heroData.heroId);
            // A skill set from outside is kept; skillOnlyByOther only stops the unit choosing one
            // herself.
            if (skillData == null && !owner.skillOnlyByOther)
                skillData = owner.heroData.CurCanTriggerSkill(true);
            if (skillData != null)
                SwitchAttackSubState(AttackSubState.releaseSkill);
            else
            {
                owner.PlayAnimation(AnimationClipNameEnum.normalAttack);
                owner.Attack(owner.curEnemy as NormalControl, false);
            }
        }

        void ReleaseSkill()
        {
            // skillData is cleared before the effect so the next tick picks again, and the signal
            // fires after the return to ready so a handler can queue another skill.
            SkillDataV2 skill = skillData;
            skillData = null;
            owner.PlayAnimation(AnimationClipNameEnum.Skill);
            SkillEffectMgr.Instance.AddSkillEffect(owner, owner.curEnemy as NormalControl, skill);
            skill.StartCD();
            SwitchAttackSubState(AttackSubState.ready);
            if (OnQuitUseSkillSignal != null) OnQuitUseSkillSignal(this);
        }
    }
}
