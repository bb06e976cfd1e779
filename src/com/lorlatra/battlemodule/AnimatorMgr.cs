/*
 * Base animation control for a model. Here SetAnimationClip only records the clip and the
 * animation name; it calls neither onComplete nor onEvent. A static parser splits the command
 * strings carried by animation events.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 模型的动画控制：SetAnimationClip 换动画片段，播完回调 onComplete(动画状态, 轨道, 循环次数)。
    /// 动画事件里带的指令串(指令:参数,参数;指令:...)用 event_ParseAnimationSystemCommand 拆开。
    /// </summary>
    public class AnimatorMgr : MonoBehaviour
    {
        public class CommandInfo
        {
            public string command;
            public string[] content;
        }

        public AnimationClipNameEnum curClip;
        public string curAnimationName;

        /// <summary>
        /// animationName 为空时用片段名本身。
        /// </summary>
        public virtual void SetAnimationClip(AnimationClipNameEnum clip, Action<object, int, int> onComplete, string animationName, Action<object, int, object> onEvent = null)
        {
            curClip = clip;
            // Both null and empty names fall back, so Idle with "" records "Idle".
            curAnimationName = string.IsNullOrEmpty(animationName) ? clip.ToString() : animationName;
        }

        public static List<CommandInfo> event_ParseAnimationSystemCommand(string str)
        {
            List<CommandInfo> commands = new List<CommandInfo>();
            if (string.IsNullOrEmpty(str)) return commands;
            foreach (string one in str.Split(';'))
            {
                if (string.IsNullOrEmpty(one)) continue;
                int split = one.IndexOf(':');
                CommandInfo info = new CommandInfo();
                // Example: "shake:1,2;fx" gives command shake with content {"1","2"}, then fx with
                // empty content. Empty segments, such as after a trailing ';', are skipped.
                info.command = split < 0 ? one : one.Substring(0, split);
                // Only the first ':' splits the segment, so any further colons stay inside the
                // arguments.
                info.content = split < 0 ? new string[0] : one.Substring(split + 1).Split(',');
                commands.Add(info);
            }
            return commands;
        }
    }
}
