/*
 * Tracks one skill's cooldown and reports it through three optional callbacks. StartCD resets
 * leftCD to cd and fires the start callback. It then registers with SkillManager, which calls
 * UpdateCD on each unpaused frame until it returns true, or, when cd is zero or less, fires the
 * end callback at once.
 */
using System;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 一个技能和它的冷却：放出后 cd 秒内 isCD，冷却由 SkillManager 每帧计时。
    /// </summary>
    public class SkillDataV2
    {
        public int skillId;
        public float cd;
        public float leftCD;

        public Action startCDsignal;
        public Action<float> duringCDsignal;
        public Action endCDsignal;

        /// <summary>
        /// Leaves cd at 0, so StartCD ends the cooldown immediately.
        /// </summary>
        public SkillDataV2()
        {
        }

        public SkillDataV2(int skillId, float cd)
        {
            this.skillId = skillId;
            this.cd = cd;
        }

        public bool isCD
        {
            get { return leftCD > 0; }
        }

        public void StartCD()
        {
            leftCD = cd;
            if (startCDsignal != null) startCDsignal();
            if (leftCD > 0)
                SkillManager.Instance.AddCD(this);
            else if (endCDsignal != null)
                endCDsignal();
        }

        /// <summary>
        /// 冷却走 deltaTime 秒；走完返回 true。
        /// </summary>
        public bool UpdateCD(float deltaTime)
        {
            // With leftCD 0.5 and deltaTime 0.7 the value drops to -0.2, is clamped to 0, the end
            // callback fires, and true lets SkillManager drop the skill.
            leftCD -= deltaTime;
            if (leftCD > 0)
            {
                if (duringCDsignal != null) duringCDsignal(leftCD);
                return false;
            }
            leftCD = 0;
            if (endCDsignal != null) endCDsignal();
            return true;
        }
    }
}
