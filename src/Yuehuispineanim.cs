/*
 * Plays a Spine idle loop that switches to the "animation" clip on click, or loops that clip when
 * SetData asks for it. Each Complete event replays nextAnimtionName. A click sets that name to the
 * clip, and Playspinename then resets it to idle, so a clicked clip plays once before idle
 * returns.
 */
using UnityEngine;

public class Yuehuispineanim : MonoBehaviour {
    public SkeletonAnimation  skeletonAnimation;

    private bool isloopanimation = false;
    private string playname = "animation";
    private string defaultplayname = "idle";
    private string nextAnimtionName = "";
    private bool isClick = false;
    /// <summary>
    /// TimeScale for the next clip when not looping: it becomes 2 if a click lands while a clip is
    /// still running, which speeds up the next play, and then returns to 1.
    /// </summary>
    private int clickMark = 1;
    void Awake() {
        skeletonAnimation.ignoreTimeScale = true;
        skeletonAnimation.loop = true;
    }

    void OnEnable() {
        nextAnimtionName = defaultplayname;
        Playspinename(nextAnimtionName);
    }

    public void SetData(float scale, bool loopanimation) {
        skeletonAnimation.timeScale = scale;
        isloopanimation = loopanimation;
        if(loopanimation) {
            nextAnimtionName = playname;
            Playspinename(nextAnimtionName);
        } else {
            nextAnimtionName = defaultplayname;
            Playspinename(nextAnimtionName);
        }
    }
    void OnClick() {
        if (!isloopanimation) {
            isClick = true;
            nextAnimtionName = playname;

            // Starts at once only from idle; otherwise the clip waits for the next Complete event
            // and no broadcast is sent.
            if (skeletonAnimation.AnimationName == "idle") {
                clickMark = 1;
                Playspinename(nextAnimtionName);
                Messenger.Broadcast(NotiConst.uiLogiv_yuehuiclick_Signal.ToString());
            } else {
                clickMark = 2;
            }
        }
    }
    public void Playspinename(string play_name) {
        if (!isloopanimation) {
            skeletonAnimation.timeScale = clickMark;
            clickMark = 1;
        }
        if (isClick) {
            isClick = false;
            nextAnimtionName = defaultplayname;
        }
        
        skeletonAnimation.AnimationName = play_name;
        // Keeps a single handler subscribed, so each Complete event fires one callback.
        skeletonAnimation.state.Complete -= onAnimationCompeleteHandler;
        skeletonAnimation.state.Complete += onAnimationCompeleteHandler;
    }
    public void onAnimationCompeleteHandler(Spine.AnimationState state, int trackIndex, int loopCount) {
        Playspinename(nextAnimtionName);
    }
    void OnDisable() {
        skeletonAnimation.state.Complete -= onAnimationCompeleteHandler;
    }
}
