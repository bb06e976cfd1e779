/*
 * Click guide step that waits for a configured UI object, lifts it onto a guide overlay and
 * finishes when it is clicked. ExcuseTask polls while no dialog exists. It finds the system object
 * by vo.System, honours waitPlot, resolves the target and calls CreateClickGuide. That call spawns
 * the overlay with its content hidden and, after vo.Btn_delay, runs SetTarget. SetTarget reparents
 * the target under the overlay and binds OnClick to a named child, the target itself, or the
 * overlay mask. ClearTask returns the target to its old parent and destroys the overlay.
 */
using UnityEngine;

/// <summary>
/// 没有选中的Btn需要进行点击进行下一步引导处理①弹框是否逻辑处理完成②创建引导操作界面③等待的外部条件触发
/// </summary>
public class SystemGuide_None_Click_Task : SystemGuideBaseTask
{
    /// <summary>
    /// The target found in ExcuseTask, which SetTarget moves under the overlay.
    /// </summary>
    public Transform goChild;
    /// <summary>
    /// The target's original parent, saved in SetTarget; null means the target was never moved, so
    /// ClearTask leaves it in place.
    /// </summary>
    public Transform tmp;
    public GameObject dialog;

    public SystemGuide_None_Click_Task(int taskId) : base(taskId)
    {

    }
    public override void EnterTask()
    {
        base.EnterTask();
        // The system_task_wait_plot message sets hasPalyPlot, which lets a step with waitPlot 1
        // continue.
        Messenger.AddListener(NotiConst.system_task_wait_plot, setState);
        Debug.Log("..................... SystemGuide_None_Click_Task EnterTask " + vo.System + " => " + vo.Path + " => " + vo.BtnName);

    }
    void setState()
    {
        hasPalyPlot = true;
    }
    public override void ExcuseTask()
    {
         // Once dialog exists, polling stops, so CreateClickGuide runs once.
         if (dialog == null)
        {

            // Instantiated prefabs carry the "(Clone)" suffix, so that name is tried before the
            // plain one.
            GameObject goSystem = GameObject.Find(vo.System + "(Clone)");
            if (goSystem == null)
            {
                goSystem = GameObject.Find(vo.System);
            }
            if (goSystem != null)
            {
                if (vo.waitPlot == 1 && !hasPalyPlot)
                {
                    return;
                }
                // The literal "null" in the config means no path, so the button is searched by
                // name at any depth.
                if (vo.Path == "null")
                {
                    var goBtn =  TransformHelper.FindChild(goSystem.transform, vo.BtnName);
                    if (goBtn != null) goChild = goBtn.transform;
                }
                else
                {
                    // Path and BtnName are joined directly, so Path must end with "/" when it is
                    // given.
                    goChild = goSystem.transform.Find(vo.Path + vo.BtnName);
                }
               

                if (goChild != null)
                {
                   CreateClickGuide();
                }
                else
                {

                }
            }
            else
            {

            }
        }
    }

    public override void ClearTask()
    {
        base.ClearTask();
        Messenger.RemoveListener(NotiConst.system_task_wait_plot, setState);
        if (tmp != null)
        {
            goChild.transform.parent = tmp;
            goChild.gameObject.MarkParentAsChanged();
        }
        NGUITools.Destroy(dialog);
    }



    public virtual void OnClick(GameObject btn)
    {
        // With IsResponse 0, SetTarget disabled the target's collider and routed the click through
        // the mask; it is enabled again here.
        if (vo.IsResponse == 0)
        {
            if (goChild.gameObject.GetComponent<BoxCollider>())
            {
                goChild.gameObject.GetComponent<BoxCollider>().enabled = true;

            }
        }
        Debug.Log(" OnClick " + btn.name);
        UIEventListener.Get(btn).onClick -= this.OnClick;
        FinishTask();
    }

    /// <summary>
    /// Depth-first search that checks each child's name before descending into it, and returns the
    /// first match or null.
    /// </summary>
    private Transform FindBtnName(string childName, Transform tsParent)
    {

        Transform ts = null;
        foreach (Transform t in tsParent)
        {
            if (t.gameObject.name == childName) return t;
            if (t.childCount > 0)
            {
                ts = FindBtnName(childName, t);
                if (ts != null)
                {
                    return ts;
                }


            }

        }
        return null;
    }


    public virtual void CreateClickGuide()
    {
        var path = FixTool.GetArrStringToString(UI.systemPanelPath, "/", UI.GuideCLICKPanel);
        dialog = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, path);
        dialog.GetComponent<GuideClickPanel>().showContent.gameObject.SetActive(false);
        //创建黑洞引导
        RealTimeEventManager.Instance.AddTimeEvent(vo.Btn_delay, SetTarget);

    }

    public virtual void SetTarget()
    {

        // If no target is known when the delay ends, the step clears its UI instead of
        // highlighting.
        if (goChild == null)
        {
            ClearTask();
			UnityEngine.Debug.Log("lmn增加的log--------------新手引导延迟错误");
        }
        else
        {
            // The parent is saved before reparenting so ClearTask can put the target back.
            tmp = goChild.transform.parent;
            goChild.transform.parent = dialog.transform;
            goChild.gameObject.MarkParentAsChanged();

            dialog.GetComponent<GuideClickPanel>().showContent.gameObject.SetActive(true);
            dialog.GetComponent<GuideClickPanel>().Create(goChild.gameObject, vo);

            // A Really_btn other than "0" names a child of the target that takes the click.
            if (vo.Really_btn != "0")
            {
                UIEventListener.Get(goChild.transform.Find(vo.Really_btn).gameObject).onClick += this.OnClick;
            }
            else
            {
                // IsResponse 1 makes the target itself take the click.
                if (vo.IsResponse == 1)
                    UIEventListener.Get(goChild.gameObject).onClick += this.OnClick;
                else
                {
                    if (goChild.gameObject.GetComponent<BoxCollider>())
                    {
                        goChild.gameObject.GetComponent<BoxCollider>().enabled = false;

                    }
                    else
                    {
                        Debug.LogError("绑定对象必须有BoxCollider的控件");
                    }
                    // The target's parent is now the dialog, so this finds the overlay's "mask"
                    // child, which takes the click instead of the disabled target.
                    var Mask = goChild.transform.parent.Find("mask").gameObject;
                    UIEventListener.Get(Mask).onClick += this.OnClick;
                }
            }
        }

    }


}
