/*
 * Per-unit component holding a unit's data, state machine, target and facing. The state machine's
 * current state name is read back as a HeroState, and the two reset methods clear battle state and
 * data separately when the model is reused.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 战斗单位模型上的控制脚本：数据(heroData/fightData)、状态机(fsm，状态名是 HeroState)、当前目标和朝向。
    /// 模型放回对象池时用 BaseRestHeroControl/RestHeroControl 清掉上一场的东西。
    /// </summary>
    public class HeroControl : MonoBehaviour
    {
        public AnimatorMgr animatorMgr;
        public CFX_LayerMgr layerMgr;
        public Hero_Meta_Info hero_Meta_Info = new Hero_Meta_Info();   // 模型的碰撞框和头顶名字的位置

        public HeroData heroData;
        public FightData fightData;
        public FsmMgr fsm;
        public HeroControl curEnemy;
        public bool isFacingRight = true;
        public SearchEnemyState searchEnemyState = SearchEnemyState.allEnemys;

        public HeroState curHeroState
        {
            get
            {
                if (fsm == null || fsm.curState == null) return HeroState.none;
                // State names must match a HeroState member exactly, or Enum.Parse throws.
                return (HeroState)System.Enum.Parse(typeof(HeroState), fsm.curState.stateName);
            }
        }

        public bool isDead
        {
            // A unit with no fight data counts as dead, as after RestHeroControl.
            get { return fightData == null || fightData.isDead; }
        }

        /// <summary>
        /// 换动画片段(模型没有动画控制时不播)。
        /// </summary>
        public void PlayAnimation(AnimationClipNameEnum clip)
        {
            // No completion callback is passed, so a HeroAnimatorMgr model loops the clip.
            if (animatorMgr != null)
                animatorMgr.SetAnimationClip(clip, null, null);
        }

        /// <summary>
        /// 清掉战斗状态：目标和状态机。
        /// </summary>
        public void BaseRestHeroControl()
        {
            curEnemy = null;
            fsm = null;
        }

        /// <summary>
        /// 清掉数据，朝向回到默认(朝右)。
        /// </summary>
        public virtual void RestHeroControl()
        {
            heroData = null;
            fightData = null;
            isFacingRight = true;
            searchEnemyState = SearchEnemyState.allEnemys;
        }
    }
}
