/*
 * Makes one hero use a skill on a chosen enemy army as a guide step, then wipes out that army's
 * soldiers. EnterTask finds the hero from para1 and the enemy army from para2, aims the hero at it
 * and puts its attack state into the ready sub-state. When that state signals that the skill has
 * ended, every enemy soldier is force-attacked and FinishTask is scheduled after the para3 delay.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class KillSoliderTask : GuideTaskBase
{

    public HeroControl hero;

    public override void ExcuseTask()
    {
    }

    public override void EnterTask()
    {
        int heroId = int.Parse(vo.para1);
        bool isLeft = Singleton<NewBatteGuideModel>.Instance.isLeft(heroId);
        int index = isLeft ? 0 : 1;
        // The hero is matched by heroData.heroId, but the enemy below is matched by
        // armyData.soulId. isLeft picks side 0 for left and side 1 for right.
        ArmyControlV2 myArmy = ArmyManager.Current.sides[index].allArmyList.Find(t => t.heroControl.heroData.heroId == heroId);
        hero = myArmy.heroControl;


        int enemyId = int.Parse(vo.para2);
        isLeft = Singleton<NewBatteGuideModel>.Instance.isLeft(enemyId);
        index = isLeft ? 0 : 1;
        HeroControl enemyHero = ArmyManager.Current.sides[index].allArmyList.Find(t => t.armyData.soulId == enemyId).heroControl;


        hero.curEnemy = enemyHero;
        // The hero faces right only when the enemy is strictly to its right; an equal x leaves it
        // facing left.
        hero.isFacingRight = (hero.curEnemy.transform.position.x - hero.transform.position.x > 0) ? true : false;


        // The hero's current state must already be AttackHeroStateV4, or the as cast yields null.
        AttackHeroStateV4 attackHeroStateV4 = myArmy.heroControl.fsm.curState as AttackHeroStateV4;
        attackHeroStateV4.skillData = hero.heroData.CurCanTriggerSkill(false);
        UnityEngine.Debug.Log(" state.skillData.skillId " + attackHeroStateV4.skillData.skillId);
        attackHeroStateV4.SwitchAttackSubState(AttackSubState.ready);

        attackHeroStateV4.OnQuitUseSkillSignal += OnQuitUseSkillSignal;

        SetSelf();
    }

    /// <summary>
    /// 锁敌人根本不能动
    /// </summary>
    public virtual void SetSelf()
    {
        int enemyId = int.Parse(vo.para2);
        bool isLeft = Singleton<NewBatteGuideModel>.Instance.isLeft(enemyId);
        int index = isLeft ? 0 : 1;
        ArmyControlV2 enemyHero = ArmyManager.Current.sides[index].allArmyList.Find(t => t.armyData.soulId == enemyId);
        // Clears isdeadByOther on each soldier of the enemy army before the skill lands.
        for (int i = enemyHero.soliderControlList.Count - 1; i >= 0; i--)
        {
            enemyHero.soliderControlList[i].isdeadByOther = false;
        }
    }

    public virtual void OnQuitUseSkillSignal(AttackHeroStateV4 attack)
    {
        attack.OnQuitUseSkillSignal -= OnQuitUseSkillSignal;

        int enemyId = int.Parse(vo.para2);
        bool isLeft = Singleton<NewBatteGuideModel>.Instance.isLeft(enemyId);
        int index = isLeft ? 0 : 1;
        ArmyControlV2 enemyHero = ArmyManager.Current.sides[index].allArmyList.Find(t => t.armyData.soulId == enemyId);

        for (int i = enemyHero.soliderControlList.Count - 1; i >= 0; i--)
        {
            // Counting down keeps the loop valid if a soldier drops out of the list when it is
            // hit.
            enemyHero.soliderControlList[i].BeForceAttacked(100000, NormalControl.ForceSource.Other);
        }


        // para3 is the delay passed to AddTimeEvent, and any value not above zero becomes 1: "3"
        // gives 3, while "0" or "-2" gives 1.
        int time = int.Parse(vo.para3) > 0 ? int.Parse(vo.para3) : 1;
        RealTimeEventManager.Instance.AddTimeEvent(time, FinishTask);
    }


}
