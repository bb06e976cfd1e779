/*
 * Queues skill hits and applies each of them on the next Update as an Attack call with true as its
 * second argument. Init and Release both empty the queue.
 */
using System.Collections.Generic;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 放出的技能效果：在下一次 Update 里打到目标身上(技能伤害不会被闪避)。
    /// </summary>
    public class SkillEffectMgr
    {
        static SkillEffectMgr _instance;
        public static SkillEffectMgr Instance
        {
            get
            {
                if (_instance == null) _instance = new SkillEffectMgr();
                return _instance;
            }
        }

        class SkillEffect
        {
            public NormalControl caster;
            public NormalControl target;
            public SkillDataV2 skill;
        }

        List<SkillEffect> effects = new List<SkillEffect>();

        public void Init()
        {
            effects.Clear();
        }

        public void AddSkillEffect(NormalControl caster, NormalControl target, SkillDataV2 skill)
        {
            effects.Add(new SkillEffect() { caster = caster, target = target, skill = skill });
        }

        public void Update()
        {
            if (effects.Count == 0) return;
            // Swapping the queue for a copy first means effects queued during these Attack calls
            // wait for the following Update, and the list being iterated never changes.
            List<SkillEffect> cur = new List<SkillEffect>(effects);
            effects.Clear();
            foreach (SkillEffect effect in cur)
            {
                // Only the caster's death is checked before the hit; a caster that died before the
                // flush deals nothing.
                if (!effect.caster.isDead)
                    effect.caster.Attack(effect.target, true);
            }
        }

        public void Release()
        {
            effects.Clear();
        }
    }
}
