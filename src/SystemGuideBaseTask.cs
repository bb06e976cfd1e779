/*
 * Base class for system guide steps; the constructor loads each step's static guide row by its id.
 * Subclasses override EnterTask, ExcuseTask and ClearTask. FinishTask broadcasts
 * system_task_finish once, and isFinish blocks repeat calls. CreateSkipGuidePanel builds the skip
 * panel under the current scene only when the account's guideStep is above 3, and ClearTask closes
 * and destroys that panel.
 */
using UnityEngine;
public class SystemGuideBaseTask
{
    private GameObject goSkipGuidePanel = null;
    public bool isFinish = false;
    /// <summary>
    /// Set by subclasses when system_task_wait_plot arrives; steps whose row has waitPlot 1 wait
    /// for it.
    /// </summary>
    protected bool hasPalyPlot = false;
    public int mTaskId { get; set; }
    public StaticGuideVo vo;
    public SystemGuideBaseTask(int mTaskId)
    {
        this.mTaskId = mTaskId;
        vo = StaticDataPool.staticStaticGuideVoPool.GetVoData(mTaskId);
    }

    public virtual void EnterTask()
    {
    }

    //创建新手跳过面板
    public void CreateSkipGuidePanel()
    {

        // A guideStep of 3 or less creates no skip panel, so ClearTask has nothing to remove.
        if (Singleton<DataPool>.Instance.acountInfo.guideStep > 3)
        {
            GameObject goSkipGuidePrefab = HotResources.Load<GameObject>(FixTool.GetArrStringToString(UI.systemPanelPath, "/", UI.SkipGuidePanel));
            goSkipGuidePanel = GameObject.Instantiate(goSkipGuidePrefab);
            if (goSkipGuidePanel != null && Singleton<SceneMgr>.Instance.current.gameObject != null)
            {
                Transform transGoSkipPrefab = goSkipGuidePanel.transform;
                transGoSkipPrefab.parent = Singleton<SceneMgr>.Instance.current.gameObject.transform;
            }

        }

    }
    public virtual void ExcuseTask() { }

    public virtual void ClearTask()
    {
        if (goSkipGuidePanel != null)
        {
            goSkipGuidePanel.GetComponent<SkipGuidePanel>().Close();
            // Close removes the click handler first; DestroyImmediate then removes the object at
            // once rather than at the end of the frame.
            GameObject.DestroyImmediate(goSkipGuidePanel);
            goSkipGuidePanel = null;
        }
    }

    public virtual void FinishTask()
    {
        // A second call returns here, so the finish message goes out only once per task.
        if (isFinish)return;

        isFinish = true;

        Messenger.Broadcast<SystemGuideBaseTask>(NotiConst.system_task_finish, this);

    }
}
