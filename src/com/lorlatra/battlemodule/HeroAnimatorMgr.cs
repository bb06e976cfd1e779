/*
 * Mirrors each clip change onto the Spine model after the base class records it. Clips with a
 * completion callback play once and others loop; nothing is mirrored without a model.
 */
using System;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 机娘模型的动画控制：绑到她的 Spine 模型上，换片段就换 Spine 的动画；要回调的片段只播一次，其余循环。
    /// </summary>
    public class HeroAnimatorMgr : AnimatorMgr
    {
        public SkeletonAnimation skeletonAnimation;

        public override void SetAnimationClip(AnimationClipNameEnum clip, Action<object, int, int> onComplete, string animationName, Action<object, int, object> onEvent = null)
        {
            base.SetAnimationClip(clip, onComplete, animationName, onEvent);
            if (skeletonAnimation == null) return;
            skeletonAnimation.loop = onComplete == null;
            skeletonAnimation.AnimationName = curAnimationName;
        }
    }
}
