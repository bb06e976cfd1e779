/*
 * Runs a loading screen that frees the previous level's resources, queues per-state preload work,
 * then loads the next scene asynchronously behind a weighted progress bar. Start unloads bundles
 * and unused assets, then waits for the intro animation on go1 to call
 * beforePanelAnimationOverCallBack. That callback starts the chain ReleaseRes, LoadAb,
 * ReleaseTimeRes, LoadingScene. Each stage either enqueues a LoadRequest whose finishSignal is the
 * next stage, or calls the next stage directly. Update runs one queued action per frame and moves
 * displayProgress toward toProgress by one. LoadingScene waits on that displayed value before it
 * lets the scene activate.
 */
using System.Collections.Generic;
using System.Collections;
using System;
using UnityEngine;

public class LoadingPanelV2 : MonoBehaviour
{
    public static bool Test;

    public UILabel txtProcess;
    public UISprite loading;
    public UILabel desc;
    public GameObject go1;
    public GameObject go2;
    /// <summary>
    /// Sum of the weights of stages already completed, on a 0 to 100 scale; setProgressValue adds
    /// the current stage's share on top of it.
    /// </summary>
    float curProgress = 0;
    /// <summary>
    /// Index into weight_array of the stage in progress; each stage entry increments it once, and
    /// it must stay below 4 for setProgressValue.
    /// </summary>
    int curWeightIndex = 0;
    AsyncOperation op;

    /// <summary>
    /// Progress inside the current stage, 0 to 100; displayProgress climbs one step per frame in
    /// Update toward toProgress, which is set by Set or by the scene load.
    /// </summary>
    int displayProgress = 0;
    int toProgress = 0;
    public enum CurState
    {
        ReleaseRes,
        LoadAb,
        ReleaseTimeRes,
        LoadingScene
    }
    public CurState curState = CurState.ReleaseRes;

    public LoadRequest curQuest;

    /// <summary>
    /// Stage weights (release, load, release timed models, scene) summing to 100. For example, with
    /// curProgress 50 and curWeightIndex 2 at 50 percent displayed, the bar shows 50 + 20 * 0.5 =
    /// 60.
    /// </summary>
    float[] weight_array=new float[]{20,30,20,30};
    public Queue<LoadRequest> queue = new Queue<LoadRequest>();

    IEnumerator Start()
    {
        go1.SetActive(true);
        go2.SetActive(false);

        AssetBundleManager.Instance.Clears();
        AssetBundle.UnloadAllAssetBundles(true);
        // Yielding waits for the unload to finish before the collection runs.
        yield return Resources.UnloadUnusedAssets();
        System.GC.Collect();

        // The stage chain only begins when this animation reports its end, so nothing is queued
        // while the intro plays.
        go1.GetComponent<mAnimation>().animationEnd += beforePanelAnimationOverCallBack;
    }

    public void beforePanelAnimationOverCallBack()
    {
        go1.SetActive(false);
        go2.SetActive(true);

        // A description is picked only when a previous state exists.
        if (Singleton<GameStateManager>.Instance.preState != GameStateManager.LevelState.noState)
        {
            desc.text = StaticDataPool.configLoadPool.RangeById().desc;
        }
        ReleaseRes();
    }

    /// <summary>
    /// Resets all progress and picks a release manager from the previous state; the managers fill
    /// doreq and doreq_arg as parallel lists. Fight states skip LoadAb and finish straight into
    /// ReleaseTimeRes, and LoadingScene later credits the skipped weight. Boss and guild states go
    /// on to LoadAb, and any other state calls LoadAb with nothing queued.
    /// </summary>
    public void ReleaseRes()
    {
        curState = CurState.ReleaseRes;
        curProgress = 0;
        curWeightIndex = 0;
        displayProgress = 0;
        toProgress = 0;
        List<Action<object[]>> doreq = new List<Action<object[]>>();
        List<object[]> doreq_arg = new List<object[]>();
        switch (Singleton<GameStateManager>.Instance.preState)
        {
            case GameStateManager.LevelState.fightStart:
            case GameStateManager.LevelState.newBattleGuidefightStart:
                fightStart_loadRes_manager fightStart_loadRes_manager = new fightStart_loadRes_manager(doreq, doreq_arg);
                fightStart_loadRes_manager.release();
                queue.Enqueue(new LoadRequest(doreq, doreq_arg, 100, Set, ReleaseTimeRes));
                break;
            case GameStateManager.LevelState.BossStart:
                BossStart_loadRes_manager BossStart_loadRes_manager = new BossStart_loadRes_manager(doreq, doreq_arg);
                BossStart_loadRes_manager.release();
                queue.Enqueue(new LoadRequest(doreq, doreq_arg, 100, Set, LoadAb));
                break;

			case GameStateManager.LevelState.GuildResWar:
				GuildStart_loadRes_manager GuildStart_loadRes_manager = new GuildStart_loadRes_manager (doreq, doreq_arg);
				GuildStart_loadRes_manager.release ();
				queue.Enqueue (new LoadRequest (doreq, doreq_arg, 100, Set, LoadAb));
				break;
            default:
                LoadAb();
                break;
        }
    }
       
    /// <summary>
    /// Credits the finished stage's weight, then builds load work for the state the state machine
    /// is now in. Enum.Parse throws if the state name is not a LevelState member. States without a
    /// case skip straight to ReleaseTimeRes.
    /// </summary>
    public void LoadAb()
    {
        this.curState = CurState.LoadAb;
        curProgress += weight_array[curWeightIndex];
        curWeightIndex++;
        displayProgress = 0;
        toProgress = 0;
        GameStateManager.LevelState curState = (GameStateManager.LevelState)Enum.Parse(typeof(GameStateManager.LevelState), Singleton<GameStateManager>.Instance.fsm.curState.stateName);
        List<Action<object[]>> doreq = new List<Action<object[]>>();
        List<object[]> doreq_arg = new List<object[]>();
        switch (curState)
        {
            case GameStateManager.LevelState.fightStart:
                fightStart_loadRes_manager fightStart_loadRes_manager = new fightStart_loadRes_manager(doreq, doreq_arg);
                fightStart_loadRes_manager.mStart();
                queue.Enqueue(new LoadRequest(doreq, doreq_arg, 100, Set, ReleaseTimeRes));
                break;
            case GameStateManager.LevelState.newBattleGuidefightStart:
                newBattleGuide_fightStart_loadRes_manager newnewBattleGuide_fightStart_loadRes_manager = new newBattleGuide_fightStart_loadRes_manager(doreq, doreq_arg);
                newnewBattleGuide_fightStart_loadRes_manager.mStart();
                queue.Enqueue(new LoadRequest(doreq, doreq_arg, 100, Set, ReleaseTimeRes));
                break;
            case GameStateManager.LevelState.BossStart:
                BossStart_loadRes_manager BossStart_loadRes_manager = new BossStart_loadRes_manager(doreq, doreq_arg);
                BossStart_loadRes_manager.mStart();
                queue.Enqueue(new LoadRequest(doreq, doreq_arg, 100, Set, ReleaseTimeRes));
                break;

			case GameStateManager.LevelState.GuildResWar:
				GuildStart_loadRes_manager GuildStart_loadRes_manager = new GuildStart_loadRes_manager (doreq, doreq_arg);
				GuildStart_loadRes_manager.mStart ();
				queue.Enqueue (new LoadRequest (doreq, doreq_arg, 100, Set, ReleaseTimeRes));
				break;
            default:
                ReleaseTimeRes();
                break;
        }
    }

    /// <summary>
    /// Only fight states queue destruction of time-limited models; every other state goes directly
    /// to the scene load.
    /// </summary>
    public void ReleaseTimeRes()
    {
        this.curState = CurState.ReleaseTimeRes;
        curProgress += weight_array[curWeightIndex];
        curWeightIndex++;
        displayProgress = 0;
        toProgress = 0;
        GameStateManager.LevelState curState = (GameStateManager.LevelState)Enum.Parse(typeof(GameStateManager.LevelState), Singleton<GameStateManager>.Instance.fsm.curState.stateName);
        List<Action<object[]>> doreq = new List<Action<object[]>>();
        List<object[]> doreq_arg = new List<object[]>();
        switch (curState)
        {
            case GameStateManager.LevelState.fightStart:
            case GameStateManager.LevelState.newBattleGuidefightStart:
                ResourcesInstantiateManager.Instance.DestoryTimeInstantiateModel(doreq, doreq_arg);
                queue.Enqueue(new LoadRequest(doreq, doreq_arg, 100, Set, OnReleaseTimeResFinish));
                break;
            default:
                OnReleaseTimeResFinish();
                break;
        }
    }

    public void OnReleaseTimeResFinish()
    {
        StartCoroutine(LoadingScene());
    }

    /// <summary>
    /// Progress callback from LoadRequest, receiving 0 up to the request's weight of 100.
    /// </summary>
    public void Set(int value)
    {
        toProgress = value;
    }

    public IEnumerator LoadingScene()
    {
        // When the previous state was a fight, ReleaseRes jumped past LoadAb, so its weight is
        // credited here to keep the total at 100. Traced: 20 from ReleaseTimeRes, then 30 and 20
        // here, leaving weight 30 for the scene.
        if(Singleton<GameStateManager>.Instance.preState == GameStateManager.LevelState.fightStart || Singleton<GameStateManager>.Instance.preState == GameStateManager.LevelState.newBattleGuidefightStart)
        {
            curState = CurState.LoadAb;
            curProgress += weight_array[curWeightIndex];
            curWeightIndex++;
        }

        curState = CurState.LoadingScene;
        curProgress += weight_array[curWeightIndex];
        curWeightIndex++;
        displayProgress = 0;
        toProgress = 0;
        op = HotSceneManager.LoadSceneAsync(LoadManager.CurReadyLoadLevelName);
        // Holding activation lets the bar reach 100 before the switch; while it is held, Unity
        // reports progress up to 0.9 only.
        op.allowSceneActivation = false;
        while (op.progress < 0.9f)
        {
            // For example, op.progress 0.45 gives toProgress 45, and the coroutine waits until the
            // display reaches it.
            toProgress = (int)(op.progress * 100);
            while (displayProgress < toProgress)
            {
                yield return new WaitForEndOfFrame();
            }
            yield return null;
        }
        toProgress = 100;
        while (displayProgress < toProgress)
        {
            yield return new WaitForEndOfFrame();
        }
        // Activation happens only after the displayed value has reached 100.
        op.allowSceneActivation = true;
        go2.SetActive(false);
    }

    void Update()
    {
        // A request is taken from the queue in one frame, and its first action runs on the next
        // frame; each later frame runs one more action.
        if (curQuest == null)
        {
            if (queue.Count > 0)
            {
                curQuest = queue.Dequeue();
            }
        }
        else
        {
            curQuest.Excute();
            if (curQuest.isFinish())
            {
                // The finish signal runs before curQuest is cleared; a stage it starts enqueues a
                // fresh request that a later frame picks up.
                curQuest.finishSignal.Invoke();
                curQuest = null;
            }
        }
        // One percent per frame, so a jump from 0 to 100 takes 100 frames to display.
        if (displayProgress < toProgress)
        {
            displayProgress++;
            setProgressValue(displayProgress);
        }
    }
    void OnDestroy()
    {
        GameMain.IsCurLoadScene = false;
    }

    private void setProgressValue(int _iDisplayProgress)
    {
        float _fLoadingDisplayProgress = _iDisplayProgress / 100f;
        float curProgress1 = weight_array[curWeightIndex] * _fLoadingDisplayProgress;
        txtProcess.text = "" + (int)(curProgress + curProgress1) + "/" + 100;
        loading.fillAmount = (float)((curProgress + curProgress1) / 100f);
    }

    /// <summary>
    /// request and args are parallel lists, and the action at index i receives the array at index
    /// i.
    /// </summary>
    public class LoadRequest
    {
        public int curHandleNum;
        public List<Action<object[]>> request;
        public List<object[]> args;
        public int weight;
        public Action<int> progresshandle;
        public Action finishSignal;
        public LoadRequest(List<Action<object[]>> request, List<object[]> args, int weight, Action<int> progresshandle, Action finishSignal)
        {
            curHandleNum = 0;
            this.request = request;
            this.args = args;
            this.weight = weight;
            this.progresshandle = progresshandle;
            this.finishSignal = finishSignal;
        }

        /// <summary>
        /// Runs one action per call and reports the fraction done. With an empty list nothing runs
        /// and isFinish is already true, so the stage completes on the next check.
        /// </summary>
        public void Excute()
        {
            if (request.Count > 0)
            {
                request[curHandleNum].Invoke(args[curHandleNum]);
                curHandleNum++;
                OnHandlProgress(curHandleNum);
            }
        }
        public bool isFinish()
        {
            return curHandleNum >= request.Count;
        }

        public void OnHandlProgress(int curHandleNum)
        {
            // Example: after 3 of 12 actions with weight 100, the handler receives (int)(100 *
            // 0.25) = 25.
            float _fLoadingDisplayProgress = (float)curHandleNum / (float)request.Count;
            progresshandle.Invoke((int)(this.weight * _fLoadingDisplayProgress));
        }
    }
}
