/*
 * Tip guide step that shows a dialog with vo.Desc and the guide hero and finishes on a click once
 * the text is fully shown. ExcuseTask polls while no tip exists. For "MainUI2" it waits until the
 * main scene is current, and when waitPlot is 1 it waits for the plot message. It then finds the
 * system object and calls CreateTipGuide. A click on unfinished text completes it with
 * SetFinishText; a later click, once IsFinishShow is true, unbinds and finishes. ClearTask removes
 * the plot listener and destroys the tip.
 */
using Net.Nest;
using com.torlebex.xxjn.proto;
using UnityEngine;

/// <summary>
/// GuideTipPanel为弹出内容默认对话框->显示类似对弹剧情的描述
/// </summary>
public class SystemGuide_None_Tip_Task : SystemGuideBaseTask
{
    public GameObject tip;
    public SystemGuide_None_Tip_Task(int taskId) : base(taskId)
    {

    }


    public override void EnterTask()
    {
        base.EnterTask();
        Messenger.AddListener(NotiConst.system_task_wait_plot, setState);

    }
    void setState()
    {
        hasPalyPlot = true;
    }
    public override void ExcuseTask()
    {
        if (tip == null)
        {
            // "MainUI2" steps wait until the current scene is MainScene.
            if (vo.System == "MainUI2")
            {
                if (Singleton<SceneMgr>.Instance.current == null || Singleton<SceneMgr>.Instance.current.sceneId != SceneId.MainScene)
                    return;
            }
            if (vo.waitPlot == 1 && !hasPalyPlot)
            {
                return;
            }

            //这个系统是否已经创建完成了-GameObject需要保证唯一性否则会遍历新手界面出现
            GameObject goSystem = GameObject.Find(vo.System + "(Clone)");
            if (goSystem == null)
            {
                // With no cloned object and IsCurLoadScene false, the step clears its UI and stops
                // this poll; only when IsCurLoadScene is true is the plain name tried.
                if (!GameMain.IsCurLoadScene)
                {
                    ClearTask();//如果当前正在加载场景，说明锁定的UI已经清空，则清空之前引导的所有UI（退出当前引导）
                    return;
                }
                goSystem = GameObject.Find(vo.System);
            }
           
            if (goSystem != null)
            {
                CreateTipGuide();
            }
        }
       
    }

    public override void ClearTask()
    {
        base.ClearTask();
        Messenger.RemoveListener(NotiConst.system_task_wait_plot, setState);
        NGUITools.Destroy(tip);
    }

    public virtual void CreateTipGuide()
    {
        var path = FixTool.GetArrStringToString(UI.systemPanelPath, "/", UI.GuideTipPanel);
        tip = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, path);
        tip.GetComponent<GuideTipPanel>().Show(vo.Desc, vo.guideHeroId);//根据传过来的string赋值给弹框
        UIEventListener.Get(tip).onClick += this.OnClick;
    }

    public virtual void OnClick(GameObject btn)
    {
        // The first click on scrolling text only completes it, so finishing takes a second click.
        if (tip.GetComponent<GuideTipPanel>().IsFinishShow())
        {
            UIEventListener.Get(tip).onClick -= this.OnClick;
            FinishTask();
        }
        else
        {
            tip.GetComponent<GuideTipPanel>().SetFinishText();
        }
    }
}
