/*
 * Plays a guild-fight hero's Spine animations and turns the command strings carried by Spine
 * events into calls on this GameObject. playAnimation maps a clip enum to an animation name and
 * sets looping and speed. Only when the name actually changes does it re-attach the Event and
 * Complete handlers. Each event string is parsed into a command list, which is stored in a field.
 * Commands that are not skill-hurt commands go out through SendMessage to same-named methods such
 * as hL, p_music and normalAttack. normalAttack then reads the stored list to find the
 * trigger_jinzhan_baodian_effect entry that came in the same event.
 */
using Spine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.lorlatra.battlemodule;

public class GuildFightHeroAnimationMgr : MonoBehaviour
{
    public GuildFightHeroModel owner;

    public SkeletonAnimation skeletonAnimation;
    public string animationName;
    /// <summary>
    /// Set true by playAnimation when an Attack clip is requested.
    /// </summary>
    public bool isAttakeAnimationIng = false;
    /// <summary>
    /// Commands parsed from the most recent Spine event, kept so that methods reached through
    /// SendMessage can see the other commands of the same event.
    /// </summary>
    private List<AnimatorMgr.CommandInfo> commands;
    /// <summary>
    /// The Complete handler attached most recently, kept so it can be detached before the next one
    /// is attached.
    /// </summary>
    private Action<Spine.AnimationState, int, int> lastCompleteHandler;

    public void playAnimation(AnimationClipNameEnum animationClipName, Action<Spine.AnimationState, int, int> onAnimationCompeleteHandler = null)
    {
        string newAnimationName = string.Empty;
        // Looping is the default; only the Attack and Skill cases turn it off.
        skeletonAnimation.loop = true;
        switch (animationClipName)
        {
            case AnimationClipNameEnum.Born:
                newAnimationName = animationClipName.ToString();
                break;
            case AnimationClipNameEnum.Die:
                newAnimationName = animationClipName.ToString();
                break;
            case AnimationClipNameEnum.Walk:
                newAnimationName = animationClipName.ToString();
                break;
            case AnimationClipNameEnum.Attack:
                // 获取攻击类型
                newAnimationName = owner.noramlAttackName();
                isAttakeAnimationIng = true;
                skeletonAnimation.loop = false;
                break;
            case AnimationClipNameEnum.Skill:
                newAnimationName = animationClipName.ToString();
                skeletonAnimation.loop = false;
                break;
            case AnimationClipNameEnum.stand:
                newAnimationName = animationClipName.ToString();
                break;
            default:
                break;
        }

        // Event and Complete handlers are attached on every real change, replacing the ones
        // attached by the previous switch.
        if (animationName != newAnimationName)
        {

            // Looping has already been applied even when the name is unchanged. Repeating the same
            // clip keeps the earlier time scale and Complete handler, and the new handler is never
            // attached.
            animationName = newAnimationName;

            skeletonAnimation.AnimationName = animationName;

            if (animationClipName == AnimationClipNameEnum.Attack)
            {

                Spine.Animation curAnimation = skeletonAnimation.state.Data.SkeletonData.FindAnimation(newAnimationName);
                // Scales playback so the attack always finishes in 0.5 seconds: a 1.5 s clip gets
                // timeScale 3, and a 0.25 s clip gets 0.5.
                skeletonAnimation.timeScale = curAnimation.Duration / 0.5f;
            }
            else
            {
                skeletonAnimation.timeScale = 1;
            }

            // Removing before adding keeps exactly one subscription of this handler, however many
            // times the animation changes.
            skeletonAnimation.state.Event -= handleTriggerAnimationCommand;
            skeletonAnimation.state.Event += handleTriggerAnimationCommand;


            // Detaches the previous Complete handler first, so only the latest caller is notified;
            // a null new handler leaves none attached.
            skeletonAnimation.state.Complete -= lastCompleteHandler;
            lastCompleteHandler = onAnimationCompeleteHandler;
            skeletonAnimation.state.Complete += onAnimationCompeleteHandler;

        }
    }

    /// <summary>
    /// 处理动画中的触发事件
    /// </summary>
    /// <param name="e"></param>
    public void handleTriggerAnimationCommand(Spine.AnimationState state, int trackIndex, Spine.Event e)
    {

        // Events that carry no string payload carry no commands and are ignored.
        if (e == null || string.IsNullOrEmpty(e.String))
            return;

        // Overwrites the stored list, so normalAttack only ever sees the commands of the event
        // currently being handled.
        commands = AnimatorMgr.event_ParseAnimationSystemCommand(e.String);
        foreach (AnimatorMgr.CommandInfo curCommand in commands)
        {

            // Not dispatched itself; normalAttack reads its content from commands instead.
            if (curCommand.command == "trigger_jinzhan_baodian_effect") continue;

            bool isSkillHurt = isSkillHurtCommand(curCommand);
            Debug.LogError("是否存在:" + curCommand.command + "  " + isSkillHurt);
            // Skill-hurt commands are filtered out here. Each other command calls the method of
            // the same name on this GameObject, and RequireReceiver logs an error if no component
            // has it.
            if (!isSkillHurt)
            {
                Debug.LogError(curCommand.command);
                gameObject.SendMessage(curCommand.command, curCommand, SendMessageOptions.RequireReceiver);
            }
        }

    }

    /// <summary>
    /// True for the two FixNotiConst commands, or when the command text exactly equals the name of
    /// an EffectTypeV2 member (case-sensitive).
    /// </summary>
    public bool isSkillHurtCommand(AnimatorMgr.CommandInfo curCommand)
    {
        if (curCommand.command == FixNotiConst.tsfx) return true;

        else if (curCommand.command == FixNotiConst.zp) return true;

        else
        {
            // The member array is rebuilt on every call, and the scan stops at the first matching
            // name.
            EffectTypeV2[] effects = (EffectTypeV2[])Enum.GetValues(typeof(EffectTypeV2));
            foreach (var t in effects)
            {
                if (t.ToString() == curCommand.command)
                    return true;
            }

            return false;
        }
    }

    public  void hL(AnimatorMgr.CommandInfo commandInfo)
    {
        // Forwards the command's first content item together with this hero's transform, so
        // content must hold at least one entry.
        AppFacade.Instance.SendMessageCommand("hL", new object[] { commandInfo.content[0], this.transform });
        
    }

    // 播放音乐
    public void p_music(AnimatorMgr.CommandInfo commandInfo)
    {
        // Broadcasts the whole content array, unchanged, to listeners of FixNotiConst.p_music.
        Messenger.Broadcast<string[]>(FixNotiConst.p_music, commandInfo.content);
    }

    /// <summary>
    /// Melee heroes spawn the configured effects on their current target; any other AI type hands
    /// the attack to owner.HeroAttack_YouDanDao.
    /// </summary>
    public void normalAttack(AnimatorMgr.CommandInfo command)
    {
        if (owner.heroVo.ai_Type == AIType.MeleeAI)
        {
            // If the same event carried no trigger_jinzhan_baodian_effect command, a melee attack
            // spawns nothing.
            AnimatorMgr.CommandInfo curConfig = commands.Find(t => t.command == "trigger_jinzhan_baodian_effect");
            if (curConfig != null)
            {
                string fxPath = curConfig.content[0];
                // content[0] names the config asset under the config folder; the loaded asset
                // lists the effect entries to spawn.
                string loadPath = ResourcePath.FxTmp.normalAttackBaoDian.configPrePath + "/" + fxPath;
                trigger_jinzhan_baodian_effect baodians = NGUITools.LoadAsset<trigger_jinzhan_baodian_effect>(loadPath);

                // True when the attacker stands to the right of the target. It mirrors each
                // effect's angle, and it needs curAttakeTarget to be set.
                bool isAttackerRight = this.transform.position.x > owner.curAttakeTarget.transform.position.x;

                for (int i = 0; i < baodians.baodians.Count; i++)
                {
                    trigger_jinzhan_baodian_effect.BaoDian curBaoDian = baodians.baodians[i];

                    // Each entry gets its own coroutine, so every entry waits out its own delay
                    // independently.
                    StartCoroutine(SetBeNormalAttackEffect(curBaoDian, owner.curAttakeTarget, isAttackerRight));
                }
            }
        }
        else
        {
            owner.HeroAttack_YouDanDao();
        }
    }

    private IEnumerator SetBeNormalAttackEffect(trigger_jinzhan_baodian_effect.BaoDian curConfig, GuildFightHeroModel beAttacker, bool isAttackerRight)
    {
        // The delay is multiplied by 1/30 s, so a delay of 6 waits 0.2 seconds.
        yield return new WaitForSeconds(0.033333335f * curConfig.delay);


        // Checked after the wait, because the target may have been destroyed in the meantime;
        // Unity's null test also catches destroyed objects.
        if (beAttacker != null)
        {
            string loadPath = ResourcePath.FxTmp.normalAttackBaoDian.prefabPrePath + "/" + curConfig.fxName;
            GameObject fxPrefab = NGUITools.LoadAsset<GameObject>(loadPath);
            GameObject fx = (GameObject)GameObject.Instantiate(fxPrefab);
            // The effect is attached to the target's hit point with zero offset. Its z rotation is
            // the configured angle, negated when the attacker is on the left.
            fx.transform.parent = beAttacker.beAttackedPos;
            fx.transform.localPosition = Vector3.zero;
            fx.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, isAttackerRight ? curConfig.angle : -curConfig.angle));
        }
    }


}
