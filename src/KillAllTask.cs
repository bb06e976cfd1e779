/*
 * Guide step that makes a configured hero release a skill at a configured enemy army and then
 * kills every regular soldier in that army. EnterTask runs the KillSoliderTask entry, finds the
 * hero from para1 and the enemy army whose soulId is para2, aims the hero at it, and forces its
 * attack state into releaseSkill with the skill it can trigger now. When that skill ends,
 * OnQuitUseSkillSignal forces 100000 guide damage onto each soldier of the enemy army and
 * schedules FinishTask after para3, or after 1 if para3 is not positive.
 */
using UnityEngine;
using DG.Tweening;

using com.lorlatra.battlemodule;

public class KillAllTask : KillSoliderTask
{
    public override void EnterTask()
    {
        base.EnterTask();

        int heroId = int.Parse(vo.para1);
        bool isLeft = Singleton<NewBatteGuideModel>.Instance.isLeft(heroId);
        int sideIndex = isLeft ? 0 : 1;


        ArmyControlV2 army = ArmyManager.Current.sides[sideIndex].allArmyList.Find(t => t.heroControl.heroData.heroId == heroId);
        this.hero = army.heroControl;
        // para2 is matched against armyData.soulId, not heroId, when the enemy army is looked up.
        int enemyId = int.Parse(vo.para2);
        isLeft = Singleton<NewBatteGuideModel>.Instance.isLeft(enemyId);
        sideIndex = isLeft ? 0 : 1;

        var enemy = ArmyManager.Current.sides[sideIndex].allArmyList.Find(t => t.armyData.soulId == enemyId).heroControl;


        hero.curEnemy = enemy;
        // The hero faces right when the enemy's x is larger; for example, an enemy at x 5 and a
        // hero at x 2 give true.
        hero.isFacingRight = hero.curEnemy.transform.position.x > hero.transform.position.x;

        // The hero's current FSM state must be AttackHeroStateV4 for the forced skill release
        // below.
        AttackHeroStateV4 state = army.heroControl.fsm.curState as AttackHeroStateV4;
        Debug.LogError("guideTaskBase->curCantriggerSkill");
        state.skillData = hero.heroData.CurCanTriggerSkill(false);
        state.SwitchAttackSubState(AttackSubState.releaseSkill);
        // Removing the handler before adding it keeps a single subscription on this state.
        state.OnQuitUseSkillSignal -= OnQuitUseSkillSignal;
        state.OnQuitUseSkillSignal += OnQuitUseSkillSignal;
       

        SetSelf();
    }

    /// <summary>
    /// Resets isdeadByOther on each regular soldier of the para2 enemy army.
    /// </summary>
    public override void SetSelf()
    {

        int enemyId = int.Parse(vo.para2);
        bool isLeft = Singleton<NewBatteGuideModel>.Instance.isLeft(enemyId);
        int sideIndex = isLeft ? 0 : 1;

        var enemyArmy = ArmyManager.Current.sides[sideIndex].allArmyList.Find(t => t.armyData.soulId == enemyId);
        for (int i = enemyArmy.nomalControlList.Count - 1; i >= 0; i--)
        {
            enemyArmy.nomalControlList[i].isdeadByOther = false;
        }

    }

    public override void OnQuitUseSkillSignal(AttackHeroStateV4 attack)
    {
        attack.OnQuitUseSkillSignal -= OnQuitUseSkillSignal;

       

        int enemyId = int.Parse(vo.para2);
        bool isLeft = Singleton<NewBatteGuideModel>.Instance.isLeft(enemyId);
        int sideIndex = isLeft ? 0 : 1;

        var enemyArmy = ArmyManager.Current.sides[sideIndex].allArmyList.Find(t => t.armyData.soulId == enemyId);
        if (enemyArmy != null)
        {
            for (int i = enemyArmy.nomalControlList.Count - 1; i >= 0; i--)
            {
                // 100000 is passed as the damage of each forced hit, tagged with the guide source.
                enemyArmy.nomalControlList[i].BeForceAttacked(100000, NormalControl.ForceSource.guide);
            }
        }




        // A para3 of 0 or less gives a delay of 1; "2" gives 2.
        var delayTime = int.Parse(vo.para3) > 0 ? int.Parse(vo.para3) : 1;
        RealTimeEventManager.Instance.AddTimeEvent(delayTime, FinishTask);
    }

    public override void ExcuseTask()
    {
        

    }

  
}
