/*
 * Drives click animations of one Spine character in a UI slot. OnEnable takes an id from the
 * GameObject name, asks UILiHuiManager for the selected fashion to choose the idle clip, and
 * subscribes to the message that JiNiangAnimationTrigger broadcasts with a clicked part's name. A
 * non-idle clip plays with its voice line. A request that arrives meanwhile waits in
 * nextAnimtionName until the Complete handler runs, after which idle resumes.
 */
using UnityEngine;
using Spine;

public class JiNiangAnimationSlot : MonoBehaviour  {
    public SkeletonAnimation skeletonAnimation;
    /// <summary>
    /// True when a new clip may start; false while a triggered clip runs.
    /// </summary>
    private bool isPlay = true;

    private int soldId = 0;
    private string idleName = "idle";
    private string nextAnimtionName = "";
    /// <summary>
    /// TimeScale for the next triggered clip: it becomes 2 after a request is queued mid-clip, so
    /// the queued clip plays at double speed, and then returns to 1.
    /// </summary>
    private int clickMark = 1;
    private int completeMark = 0;

    void Awake() {
        skeletonAnimation.ignoreTimeScale = true;
    }

    void OnEnable() {
        Messenger.AddListener<string>(NotiConst.uiLogic_trigger_JiNiangAnimtion_Signal.ToString(), OnJiNiangAnimationTrigger);
        // The name must begin with four digits; e.g. "1024_slot" gives soldId 1024, and any other
        // name throws here.
        soldId = int.Parse(this.gameObject.name.Substring(0, 4));
        int fashionId = UILiHuiManager.Instance.GetHeroSelectFashion(soldId);
        if (fashionId == 1)//1代表半裸
            idleName = "half_nude_idle";
        else if (fashionId == 2)//2代表全裸
            idleName = "nude_idle";
        else
            idleName = "idle";
        //fashionId 0 代表默认的 1为半裸，2为全裸
        nextAnimtionName = idleName;
        OnJiNiangAnimationTrigger(idleName);
    }
    void OnDisable() {
        Messenger.RemoveListener<string>(NotiConst.uiLogic_trigger_JiNiangAnimtion_Signal.ToString(), OnJiNiangAnimationTrigger);
    }

    public void OnJiNiangAnimationTrigger(string animtionName) {
        if (isPlay)
        {
            if (animtionName == idleName)
            {
                skeletonAnimation.state.TimeScale = 1;
                skeletonAnimation.loop = true;
            }
            skeletonAnimation.AnimationName = animtionName;
            if (animtionName != idleName)
            {
                PlaySound(animtionName);
                // Keeps a single completion handler across repeated non-idle clips.
                skeletonAnimation.state.Complete -= onAnimationCompeleteHandler;
                skeletonAnimation.state.Complete += onAnimationCompeleteHandler;
                skeletonAnimation.state.TimeScale = clickMark;
                isPlay = false;
                nextAnimtionName = idleName;

                clickMark = 1;
            }
        }
        else
        {
            // While a clip runs, only the latest request is kept.
            nextAnimtionName = animtionName;
            clickMark = 2;
        }
    }

    public void onAnimationCompeleteHandler(Spine.AnimationState state, int trackIndex, int loopCount)
    {
        // Spine raises Complete at the end of each loop too, so the idle loop also passes through
        // here and replays nextAnimtionName.
        isPlay = true;
        OnJiNiangAnimationTrigger(nextAnimtionName);
    }

    /*
     * 根据动作播放人物声音
     */
    public void PlaySound(string animationName) {
        // Head, body and leg variants ask GetVoByGirlIdAndPos for slots 1, 2 and 3, and
        // "animation" shares slot 2; a soldId of 0 skips the lookup.
        if (soldId == 0) return;
        switch (animationName) {
            case "head":
            case "nude_head":
            case "half_nude_head":
                Cfg_Girl_Sound head_music = StaticDataPool.configGirlSound.GetVoByGirlIdAndPos(soldId, 1);
                if (head_music != null) PlayOneSound(head_music.sound);
                break;
            case "body":
            case "nude_body":
            case "half_nude_body":
                Cfg_Girl_Sound body_music = StaticDataPool.configGirlSound.GetVoByGirlIdAndPos(soldId, 2);
                if (body_music != null) PlayOneSound(body_music.sound);
                break;
            case "leg":
            case "nude_leg":
            case "half_nude_leg":
                Cfg_Girl_Sound leg_music = StaticDataPool.configGirlSound.GetVoByGirlIdAndPos(soldId, 3);
                if (leg_music != null) PlayOneSound(leg_music.sound);
                break;
            case "animation":
                Cfg_Girl_Sound animation_music = StaticDataPool.configGirlSound.GetVoByGirlIdAndPos(soldId, 2);
                if (animation_music != null) PlayOneSound(animation_music.sound);
                break;
        }
    }
    public void PlayOneSound(string musicName) {
        // The music pool is initialised on every call, and a clip that fails to load plays
        // nothing.
        CurLevelResPool.Instance.InitMusic();
        AudioClip audioClip = CurLevelResPool.Instance.LoadMusicRes<AudioClip>(musicType.Unit, musicName);
        if (audioClip != null)
            Audio.AudioManagerV2.Instance.PlaySound(audioClip);
    }
}
