/*
 * Four states of a unit's state machine, each holding the NormalControl it drives and calling back
 * into it for animation, targeting and state switches. Stand picks a fresh target and routes to
 * win, attack or move. Move walks toward that target until it is in range or gone. Dead and win
 * have empty Reason, so once one is entered nothing here leaves it.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 站立：索敌。找到目标时在射程内就攻击，否则移动；敌人全死了就胜利。
    /// </summary>
    public class StandHeroState : FsmState
    {
        public NormalControl owner;

        public StandHeroState(NormalControl owner)
        {
            this.owner = owner;
        }

        public override void DoBeforeEntering()
        {
            owner.PlayAnimation(AnimationClipNameEnum.stand);
        }

        public override void Reason()
        {
            NormalControl enemy = owner.SearchEnemy();
            // The target is stored on the owner so that the move and attack states share it. A
            // null result means no living enemy remains, which ends this unit's fight as a win.
            owner.curEnemy = enemy;
            if (enemy == null)
                owner.SwitchState(HeroState.win);
            else if (owner.EnemyInRange())
                owner.SwitchState(HeroState.attack);
            else
                owner.SwitchState(HeroState.move);
        }

        public override void Act()
        {
        }
    }

    /// <summary>
    /// 移动：按移动速度朝目标走，进了射程就攻击；目标死了回到站立重新索敌。
    /// </summary>
    public class MoveHeroState : FsmState
    {
        public NormalControl owner;

        public MoveHeroState(NormalControl owner)
        {
            this.owner = owner;
        }

        public override void DoBeforeEntering()
        {
            owner.PlayAnimation(AnimationClipNameEnum.move);
        }

        public override void Reason()
        {
            // A dead or missing target sends the unit back to stand, which searches again instead
            // of keeping the old target.
            if (owner.curEnemy == null || owner.curEnemy.isDead)
                owner.SwitchState(HeroState.stand);
            else if (owner.EnemyInRange())
                owner.SwitchState(HeroState.attack);
        }

        public override void Act()
        {
            // Skips moving once the machine is no longer in this state, so a target that Reason
            // found null or dead is not moved toward.
            if (owner.fsm.curState != this) return;
            owner.FaceToEnemy();
            // MoveTowards never overshoots the target point; when to stop is decided by the range
            // check in Reason, not here.
            owner.transform.position = Vector3.MoveTowards(owner.transform.position, owner.curEnemy.transform.position, owner.heroData.move_speed * Time.deltaTime);
        }
    }

    /// <summary>
    /// 死亡：模型隐藏，不再动。
    /// </summary>
    public class DeadHeroState : FsmState
    {
        public NormalControl owner;

        public DeadHeroState(NormalControl owner)
        {
            this.owner = owner;
        }

        public override void DoBeforeEntering()
        {
            // Clears the target and deactivates the object, so the unit disappears from the scene
            // at once.
            owner.curEnemy = null;
            owner.PlayAnimation(AnimationClipNameEnum.siWang);
            owner.gameObject.SetActive(false);
        }

        public override void Reason()
        {
        }

        public override void Act()
        {
        }
    }

    /// <summary>
    /// 胜利：敌人已经全死，原地不动。
    /// </summary>
    public class WinHeroState : FsmState
    {
        public NormalControl owner;

        public WinHeroState(NormalControl owner)
        {
            this.owner = owner;
        }

        public override void DoBeforeEntering()
        {
            owner.PlayAnimation(AnimationClipNameEnum.vectory);
        }

        public override void Reason()
        {
        }

        public override void Act()
        {
        }
    }
}
