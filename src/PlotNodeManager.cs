/*
 * Plays scripted story nodes from loaded plot files through a lazily created singleton.
 * AddPlotData indexes each file's nodes by id, Play selects a file and a starting node, and
 * NextPlay runs that node's fragments in order in a coroutine. Each fragment is a timeline:
 * PlayFragment hands aside, audio, dialog, spine, face and shot entries to their Oper singletons
 * once their moment has passed. A fragment ends when every list is drained and no Oper is playing,
 * or earlier through NextFragment. After the last fragment, a node ends the story, moves to its
 * single next node, or has the panel show a choice.
 */
using AldenexPlotData;
using JggPlotData;
using AldenexPlotPanel = JggPlotPanel;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine;

/// <summary>
/// 剧情管理器，单例管理
/// </summary>
public class PlotNodeManager
{
    private static PlotNodeManager m_Instance;
    public static PlotNodeManager Instance
    {
        get { if (m_Instance == null) m_Instance = new PlotNodeManager(); return m_Instance; }
    }

    private AsidePlotOper AsidePlotOper { get { return global::AsidePlotOper.Instance; } }
    private AudioPlotOper AudioPlotOper { get { return global::AudioPlotOper.Instance; } }
    private DialogPlotOper DialogPlotOper { get { return global::DialogPlotOper.Instance; } }
    private ShotPlotOper ShotPlotOper { get { return global::ShotPlotOper.Instance; } }
    private SpinePlotOper SpinePlotOper { get { return global::SpinePlotOper.Instance; } }

    /// <summary>
    /// 是否处于自动播放状态
    /// 默认自动播放
    /// </summary>
    public bool isAudoPlay = true;

    // 剧情组的所有剧情道具
    private Dictionary<string, Dictionary<int, OnePlotNode>> anyPlotData = new Dictionary<string, Dictionary<int, OnePlotNode>>();

    /// <summary>
    /// 当前剧情文件的节点数据
    /// </summary>
    public Dictionary<int, OnePlotNode> curPlotNode;
    // 当前播放的数据
    private OnePlotNode curPlayPlotNode;
    /// <summary>
    /// Index of the fragment now playing, or -1 when no node is running; IsLastFragment reads it.
    /// </summary>
    private int curFragmentIndex = -1;

    // 当前剧情文件
    private string curPlotFile;
    // 当前播放的ID
    private int curPlayID = -1;

    /// <summary>
    /// Runs when the story ends through OnOver, and is kept so Replay can pass it again.
    /// </summary>
    public Action playOnComple;

    // Fragment协程
    private Coroutine playCoroutine;

    // 是否处于播放中
    private bool playState = false;

    // 上一帧音乐的名字
    private List<string> oldAudioName = new List<string>();
    // 这一帧音乐的名字
    private HashSet<string> newAudioName = new HashSet<string>();

    // 上一帧骨骼的播放状态
    private List<SpinePlotOper.PlayState> oldSpinePlay = new List<SpinePlotOper.PlayState>();
    // 这一帧骨骼的播放状态
    private List<SpinePlotOper.PlayState> newSpinePlay = new List<SpinePlotOper.PlayState>();

    #region 动态数据操作

    public OnePlotNode GetPlotNode(int plotID)
    {
        // Returns null for an unknown id; curPlotNode must already be set by InitData, otherwise
        // this throws.
        if (!curPlotNode.ContainsKey(plotID))
            return null;
        return curPlotNode[plotID];
    }

    /// <summary>
    /// 清空数据
    /// </summary>
    public void Clears()
    {
        // Only the stored files are cleared; curPlotNode still refers to the last selected file's
        // table.
        anyPlotData.Clear();
    }

    /// <summary>
    /// 添加数据
    /// </summary>
    /// <param name="plotFile"></param>
    /// <param name="data"></param>
    public void AddPlotData(string plotFile, PlotData data)
    {
        Dictionary<int, OnePlotNode> dic = new Dictionary<int, OnePlotNode>();
        // Dictionary.Add throws when two nodes share an id, so ids must be unique within a file.
        foreach (var item in data.plotList)
            dic.Add(item.id, item);

        // Loading the same file again replaces its table rather than merging with it.
        if (!anyPlotData.ContainsKey(plotFile))
            anyPlotData.Add(plotFile, dic);
        else
            anyPlotData[plotFile] = dic;
    }

    /// <summary>
    /// 初始化数据
    /// 如果没有这个文件数据，返回false
    /// </summary>
    /// <param name="plotFile"></param>
    public bool InitData(string plotFile)
    {
        if (!anyPlotData.ContainsKey(plotFile))
            return false;

        // On failure curPlotNode keeps its old value; Play checks the result.
        curPlotNode = anyPlotData[plotFile];
        return true;
    }

    #endregion

    #region 逻辑操作

    /// <summary>
    /// 播放剧情
    /// </summary>
    /// <param name="plotFile"></param>
    /// <param name="plotID"></param>
    /// <param name="onComple"></param>
    public bool Play(string plotFile, int plotID, Action onComple)
    {
        // A missing file ends at once too, rather than playing the previous file's node of that ID.
        if (!InitData(plotFile) || !curPlotNode.ContainsKey(plotID))
        {
            if (onComple != null) onComple();
            // Even on failure, onComple runs at once, so callers can continue the same way in both
            // cases.
            return false;
        }

        // Saved so Replay can restart with the same file, node and callback.
        curPlotFile = plotFile;
        curPlayID = plotID;
        playOnComple = onComple;


        // Copies the panel's scene references into each Oper before playback; the Stop inside
        // NextPlay copies them again.
        SpinePlotOper.Instance.SpineFix = AldenexPlotPanel.Instance.SpineFix;
        DialogPlotOper.Instance.Dialogs = AldenexPlotPanel.Instance.Dialogs;
        DialogPlotOper.Instance.dialog_LeftPrefab = AldenexPlotPanel.Instance.dialog_LeftPrefab;
        DialogPlotOper.Instance.dialog_RightPrefab = AldenexPlotPanel.Instance.dialog_RightPrefab;
        AsidePlotOper.Instance.asideDi = AldenexPlotPanel.Instance.asideDi;
        AudioPlotOper.Instance.Audios = AldenexPlotPanel.Instance.Audios;
        ShotPlotOper.Instance.SpineControl = AldenexPlotPanel.Instance.SpineControl;
        NextPlay(plotID);

        return true;
    }

    /// <summary>
    /// 重播
    /// </summary>
    public void Replay()
    {
        // -1 means nothing has been played yet.
        if (this.curPlayID == -1)
            return;

        // Restarts from the saved starting node, not from a node reached later through choices.
        Play(this.curPlotFile, this.curPlayID, this.playOnComple);
    }

    /// <summary>
    /// 播放子剧情
    /// </summary>
    /// <param name="plotID"></param>
    public void NextPlay(int plotID)
    {
        #region 参数检测

        //终止本次剧情的播放
        this.Stop();

        //数据为空或不存在该ID，直接返回
        if (curPlotNode == null)
            return;
        if (!curPlotNode.ContainsKey(plotID))
            return;

        #endregion

        #region 初始化

        //开始播放协程
        playState = true;

        //	产生剧情结束方法
        Action<OnePlotNode> fragmentEndComple = (node) =>
        {
            // With no follow-up node the story ends, with one follow-up it plays automatically,
            // and with two or more the node goes to the panel's ShowSelectNode and nothing further
            // runs here.
            if (node.selectNodes.Count == 0)
            {
                playState = false;
                // Resetting these makes IsLastFragment report true after the end.
                curPlayPlotNode = null;
                curFragmentIndex = -1;

                //剧情结束
                this.OnOver();
            }
            else if (node.selectNodes.Count == 1)
            {
                NextPlay(node.selectNodes[0].id);
            }
            else
            {
                AldenexPlotPanel.Instance.ShowSelectNode(node);
            }
        };

        // A node with no fragments ends at once, as a node ends after its last fragment.
        curPlayPlotNode = curPlotNode[plotID];

        //如果本子剧情没有片段，直接结束
        if (curPlayPlotNode.fragmentList.Count == 0)
        {
            fragmentEndComple(curPlayPlotNode);
            return;
        }

        // Clears a skip left over from an earlier node so the first fragment is not cut short.
        isNextFragment = false;
        curFragmentIndex = 0;

        // Hosted on EnumCoroutine.Instance, since this class is not a MonoBehaviour.
        playCoroutine = EnumCoroutine.Instance.StartCoroutine(IterationPlay(curPlayPlotNode, fragmentEndComple));
        #endregion
    }
    /// <summary>
    /// 迭代播放内容
    /// </summary>
    /// <param name="nodeData"></param>
    /// <param name="fragmentEndComple"></param>
    /// <returns></returns>
    private IEnumerator IterationPlay(OnePlotNode nodeData, Action<OnePlotNode> fragmentEndComple)
    {
        for (int i = 0; i < nodeData.fragmentList.Count; i++)
        {
            curFragmentIndex = i;
            // Each fragment runs to its end before the next one starts, and curFragmentIndex
            // follows along.
            yield return PlayFragment(nodeData.fragmentList[i]);
        }

        // Cleared before the callback, so a NextPlay or OnOver started from it neither stops this
        // finishing coroutine nor loses the handle of a new one.
        playCoroutine = null;
        if (fragmentEndComple != null)
            fragmentEndComple(nodeData);
    }

    //记录是否是播放下一个片段的状态
    private bool isNextFragment;

    /// <summary>
    /// 播放下一片段
    /// </summary>
    public void NextFragment()
    {
        // Aside and dialog stop at once, and isNextFragment makes PlayFragment leave at its next
        // check. Spine and audio state is only snapshotted into oldSpinePlay and oldAudioName, so
        // the next fragment's first frame stops only what it does not start again, and shared
        // poses and music carry over.
        AsidePlotOper.Instance.Stop();
        DialogPlotOper.Instance.Stop();
        isNextFragment = true;
        //打断骨骼动画
        BreakSpine();
        //打断音乐
        oldAudioName.Clear();
        foreach (var item in AudioPlotOper.Instance.dicAudioGo.Keys)
            oldAudioName.Add(item);
    }

    /// <summary>
    /// 剧情结束
    /// </summary>
    public void OnOver()
    {
        // Stops the fragment coroutine if one is running; when reached from the node-end callback,
        // the handle is already null.
        if (playCoroutine != null)
        {
            EnumCoroutine.Instance.StopCoroutine(playCoroutine);
            playCoroutine = null;
        }
        SpinePlotOper.Instance.Stop();
        AsidePlotOper.Instance.Stop();
        AudioPlotOper.Instance.Stop();
        DialogPlotOper.Instance.Stop();
        ShotPlotOper.Instance.Stop();

        oldSpinePlay.Clear();
        // Drops pending snapshots so a later fragment does not stop poses or sounds from this run.
        oldAudioName.Clear();
        playState = false;

        // The panel is destroyed only if it exists, and playOnComple runs last, after every Oper
        // has stopped.
        if (AldenexPlotPanel.Exists)
            UnityEngine.Object.Destroy(AldenexPlotPanel.Instance.gameObject);

        if (playOnComple != null)
            playOnComple();
    }
    #endregion

    #region 协程播放事件
    // 打断骨骼动画
    private void BreakSpine()
    {
        //打断骨骼显示
        oldSpinePlay.Clear();
        // Records every playing spine state across all models by flattening playStateDic's nested
        // dictionaries.
        foreach (var dic in SpinePlotOper.Instance.playStateDic.Values)
        {
            foreach (var item in dic.Values)
            {
                oldSpinePlay.Add(item);
            }
        }
    }

    /// <summary>
    /// 播放片段协程
    /// </summary>
    /// <param name="fd"></param>
    /// <returns></returns>
    private IEnumerator PlayFragment(OneFragment fd)
    {
        #region 组装剩余播放链表
        // Each present list is copied into a linked list so entries can be removed as they fire; a
        // null list stays null and counts as finished.
        LinkedList<AldenexPlotData.OneAside> asideLinked = null;
        if (fd.asideList != null)
        {
            asideLinked = new LinkedList<AldenexPlotData.OneAside>();
            for (int i = 0; i < fd.asideList.Count; i++)
            {
                asideLinked.AddLast(fd.asideList[i]);
            }
        }

        LinkedList<AldenexPlotData.OneDialog> dialogLinked = null;
        if (fd.dialogList != null)
        {
            dialogLinked = new LinkedList<AldenexPlotData.OneDialog>();
            for (int i = 0; i < fd.dialogList.Count; i++)
            {
                dialogLinked.AddLast(fd.dialogList[i]);
            }
        }

        LinkedList<AldenexPlotData.OneAudio> audioLinked = null;
        if (fd.audioList != null)
        {
            audioLinked = new LinkedList<AldenexPlotData.OneAudio>();
            for (int i = 0; i < fd.audioList.Count; i++)
            {
                audioLinked.AddLast(fd.audioList[i]);
            }
        }

        LinkedList<AldenexPlotData.OneShot> shotLinked = null;
        if (fd.shotList != null)
        {
            shotLinked = new LinkedList<AldenexPlotData.OneShot>();
            for (int i = 0; i < fd.shotList.Count; i++)
            {
                shotLinked.AddLast(fd.shotList[i]);
            }
        }

        LinkedList<AldenexPlotData.OneSpine> spineLinked = null;
        if (fd.spineList != null)
        {
            spineLinked = new LinkedList<AldenexPlotData.OneSpine>();
            for (int i = 0; i < fd.spineList.Count; i++)
            {
                spineLinked.AddLast(fd.spineList[i]);
            }
        }

        LinkedList<AldenexPlotData.OneSpineFace> spineFaceLinked = null;
        if (fd.spineFaceList != null)
        {
            spineFaceLinked = new LinkedList<AldenexPlotData.OneSpineFace>();
            for (int i = 0; i < fd.spineFaceList.Count; i++)
            {
                spineFaceLinked.AddLast(fd.spineFaceList[i]);
            }
        }
        #endregion

        // Times are measured from the fragment's start with Time.time, which is scaled, so Pause's
        // timeScale of 0 also holds the timeline.
        float beginTime = Time.time;

        while (true)
        {
            if (isNextFragment)
            {
                isNextFragment = false;
                yield break;
            }

            // 当前时间
            float curTime = Time.time - beginTime;

            if (asideLinked != null)
            {
                // Every entry whose moment has passed fires once and is removed, in list order,
                // and several can fire in one frame; e.g. after a stall, entries at 1.0 and 1.5
                // both fire on a frame where curTime is 1.6.
                LinkedListNode<AldenexPlotData.OneAside> node = asideLinked.First;
                while (node != null)
                {
                    if (node.Value.moment <= curTime)
                    {
                        AsidePlotOper.Instance.Play(node.Value);

                        LinkedListNode<AldenexPlotData.OneAside> nodeDel = node;
                        node = node.Next;
                        asideLinked.Remove(nodeDel);
                    }
                    else
                    {
                        node = node.Next;
                    }
                }
            }
            if (audioLinked != null)
            {
                //当前播放声音name集合
                if (oldAudioName.Count > 0) newAudioName.Clear();
                LinkedListNode<AldenexPlotData.OneAudio> node = audioLinked.First;
                while (node != null)
                {
                    if (node.Value.moment <= curTime)
                    {
                        AudioPlotOper.Instance.Play(node.Value, true);
                        if (oldAudioName.Count > 0)
                            newAudioName.Add(node.Value.name);

                        LinkedListNode<AldenexPlotData.OneAudio> nodeDel = node;
                        node = node.Next;
                        audioLinked.Remove(nodeDel);
                    }
                    else
                    {
                        node = node.Next;
                    }
                }
            }
            if (dialogLinked != null)
            {
                LinkedListNode<AldenexPlotData.OneDialog> node = dialogLinked.First;
                while (node != null)
                {
                    if (node.Value.moment <= curTime)
                    {
                        DialogPlotOper.Instance.Play(node.Value);

                        LinkedListNode<AldenexPlotData.OneDialog> nodeDel = node;
                        node = node.Next;
                        dialogLinked.Remove(nodeDel);
                    }
                    else
                    {
                        node = node.Next;
                    }
                }
            }
            if (spineLinked != null)
            {
                //当前帧播放的骨骼动画集合
                if (oldSpinePlay.Count > 0) newSpinePlay.Clear();
                LinkedListNode<AldenexPlotData.OneSpine> node = spineLinked.First;
                while (node != null)
                {
                    if (node.Value.moment <= curTime)
                    {
                        if (oldSpinePlay.Count > 0)
                            newSpinePlay.Add(new SpinePlotOper.PlayState() { spineModel = node.Value.spineModel, animaName = node.Value.animaName });

                        SpinePlotOper.Instance.Play(node.Value, null);

                        LinkedListNode<AldenexPlotData.OneSpine> nodeDel = node;
                        node = node.Next;
                        spineLinked.Remove(nodeDel);
                    }
                    else
                    {
                        node = node.Next;
                    }
                }
            }

            if (spineFaceLinked != null)
            {
                LinkedListNode<AldenexPlotData.OneSpineFace> node = spineFaceLinked.First;
                while (node != null)
                {
                    if (node.Value.moment <= curTime)
                    {
                        SpinePlotOper.Instance.PlayFace(node.Value);

                        LinkedListNode<AldenexPlotData.OneSpineFace> nodeDel = node;
                        node = node.Next;
                        spineFaceLinked.Remove(nodeDel);
                    }
                    else
                    {
                        node = node.Next;
                    }
                }
            }
            if (shotLinked != null)
            {
                LinkedListNode<AldenexPlotData.OneShot> node = shotLinked.First;
                while (node != null)
                {
                    AldenexPlotData.OneShot data = node.Value;
                    if (data.moment <= curTime)
                    {
                        ShotPlotOper.Instance.Play(data, null);

                        LinkedListNode<AldenexPlotData.OneShot> nodeDel = node;
                        node = node.Next;
                        shotLinked.Remove(nodeDel);
                    }
                    else
                    {
                        node = node.Next;
                    }
                }
            }

            //当前帧骨骼动画播放过滤
            if (oldSpinePlay.Count > 0)
            {
                foreach (var playState in oldSpinePlay)
                {
                    // Any model and clip from the previous fragment that this frame did not start
                    // again is stopped; the snapshot is then cleared, so this check runs only on
                    // that first frame.
                    if (newSpinePlay.Find(p => p.spineModel == playState.spineModel && p.animaName == playState.animaName) == null)
                    {
                        SpinePlotOper.Instance.Stop(playState.spineModel, playState.animaName);
                    }
                }
                oldSpinePlay.Clear();
            }

            //判定数据是否播放结束
            if (oldAudioName.Count > 0)
            {
                foreach (var audioName in oldAudioName)
                {
                    if (!newAudioName.Contains(audioName))
                    {
                        // Previous sounds that were not restarted are stopped unless marked isBg,
                        // so background music continues across fragments.
                        if (AudioPlotOper.Instance.dicAudioGo.ContainsKey(audioName) && !AudioPlotOper.Instance.dicAudioGo[audioName].isBg)
                            AudioPlotOper.Instance.Stop(audioName);
                    }
                }
                oldAudioName.Clear();
            }
            //数据全部播放完毕
            if ((asideLinked == null || asideLinked.Count == 0) &&
                (audioLinked == null || audioLinked.Count == 0) &&
                (dialogLinked == null || dialogLinked.Count == 0) &&
                (shotLinked == null || shotLinked.Count == 0) &&
                (spineLinked == null || spineLinked.Count == 0) &&
                (spineFaceLinked == null || spineFaceLinked.Count == 0) &&
                AsidePlotOper.Instance.IsPlaying == false &&
                AudioPlotOper.Instance.IsPlaying() == false &&
                DialogPlotOper.Instance.IsPlaying() == false &&
                ShotPlotOper.Instance.IsPlaying == false &&
                SpinePlotOper.Instance.IsPlaying() == false)
            {
                // Ends only when every list is drained and no Oper reports playing, so a long
                // dialog or sound keeps the fragment open.
                yield break;
            }
            // A timeLength of 0 or less turns the timer off, leaving the fragment to end when its
            // content finishes.
            if (isAudoPlay && fd.timeLength > 0)
            {
                if (fd.timeLength <= curTime)
                {
                    // Once timeLength seconds have passed, auto play advances; continue jumps
                    // straight to the isNextFragment check, ending this fragment in the same
                    // frame.
                    NextFragment();
                    continue;
                }
            }

            yield return new WaitForEndOfFrame();
        }
    }
    #endregion

    #region 播放控制

    /// <summary>
    /// 当前播放停止
    /// </summary>
    public void Stop()
    {
        // Reads AldenexPlotPanel.Instance, so calling Stop may bring up the panel when none
        // exists.
        SpinePlotOper.Instance.SpineFix = AldenexPlotPanel.Instance.SpineFix;
        DialogPlotOper.Instance.Dialogs = AldenexPlotPanel.Instance.Dialogs;
        DialogPlotOper.Instance.dialog_LeftPrefab = AldenexPlotPanel.Instance.dialog_LeftPrefab;
        DialogPlotOper.Instance.dialog_RightPrefab = AldenexPlotPanel.Instance.dialog_RightPrefab;
        AsidePlotOper.Instance.asideDi = AldenexPlotPanel.Instance.asideDi;
        AudioPlotOper.Instance.Audios = AldenexPlotPanel.Instance.Audios;
        ShotPlotOper.Instance.SpineControl = AldenexPlotPanel.Instance.SpineControl;
        // The coroutine is stopped before the Opers so no further entries fire while they reset.
        if (playCoroutine != null)
        {
            EnumCoroutine.Instance.StopCoroutine(playCoroutine);
            playCoroutine = null;
        }
        SpinePlotOper.Instance.Stop();
        AsidePlotOper.Instance.Stop();
        AudioPlotOper.Instance.Stop();
        DialogPlotOper.Instance.Stop();
        ShotPlotOper.Instance.Stop();

        oldSpinePlay.Clear();
        oldAudioName.Clear();
        playState = false;

        // NextPlay calls Stop first, so each node starts from a reset panel.
        AldenexPlotPanel.Instance.ResetUI();
    }

    /// <summary>
    /// 继续播放
    /// </summary>
    public void Continue()
    {
        Time.timeScale = 1;
    }

    /// <summary>
    /// 暂停播放
    /// </summary>
    public void Pause()
    {
        // Pause and Continue set the global Time.timeScale, which affects all scaled time, not
        // only the plot.
        Time.timeScale = 0;
    }

    /// <summary>
    /// 是否是最后一个剧情片段
    /// </summary>
    /// <returns></returns>
    public bool IsLastFragment
    {
        // E.g. with three fragments and no selectNodes, index 2 gives true and index 1 gives
        // false; a node with choices is never last.
        get
        {
            // 如果没有播放数据，则返回 true
            if (this.curPlayPlotNode == null)
                return true;

            // 如果没有初始化片段，返回true
            if (this.curFragmentIndex == -1)
                return true;

            // 如果有选择片段，则返回false
            if (this.curPlayPlotNode.selectNodes.Count > 0)
                return false;

            // 如果是播放的最后一个了，则返回true
            if (curPlayPlotNode.fragmentList.Count == curFragmentIndex + 1)
                return true;
            return false;
        }
    }

    /// <summary>
    /// 剧情任务是否处于播放状态
    /// </summary>
    /// <returns></returns>
    public bool IsPlaying()
    {
        // 时间停止时视为不在播放，否则返回播放状态
        if (Time.timeScale == 0)
            return false;

        // While paused this reports false even though playState stays true; IsTask ignores the
        // pause.
        return playState;
    }

    /// <summary>
    /// 当前剧情任务是否处于播放状态
    /// </summary>
    /// <returns></returns>
    public bool IsTask()
    {
        // Raw flag, true from NextPlay until the story ends or Stop runs, whether or not time is
        // paused.
        return playState;
    }

    #endregion

}
