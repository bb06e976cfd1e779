/*
 * Runs the battle guide steps one after another by config index. Start registers for taskFinished,
 * so each finished task calls ExecuteNextGuide. That call clears the current task, moves to the
 * next index, creates the task type named by that row's guideTaskType and enters it. When no row
 * has the next index, finishAllSignal is raised. Update calls the current task's ExcuseTask each
 * frame, and nothing runs until StartGuide sets canGuide.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
public class GuideTaskMgr
{

    /// <summary>
    /// Index of the step now running; 0 means none has started yet.
    /// </summary>
    public int curIndex = 0;
    public GuideTaskBase current;
	public System.Action finishAllSignal;

    /// <summary>
    /// Guards both Update and ExecuteNextGuide until StartGuide is called.
    /// </summary>
    private bool canGuide = false;


    public  void Start()
    {
        Messenger.AddListener<GuideTaskBase>(NotiConst.taskFinished, OnGuideTaskFinished);
    }

    public void OnDestory()
    {
        Messenger.RemoveListener<GuideTaskBase>(NotiConst.taskFinished, OnGuideTaskFinished);
    }

    public void OnGuideTaskFinished(GuideTaskBase deadTask)
    {
        Debug.Log(" deadTask " + deadTask.mTaskId + "finish");
        ExecuteNextGuide();
    }

    public void Update()
    {
        if (!canGuide) return;
        if (current != null)
            current.ExcuseTask();
    }
    public void StartGuide()
    {
        canGuide = true;
    }

    //切换到下一步
    public void ExecuteNextGuide()
    {
        if (!canGuide) return;
        if (current != null)
        {
            current.ClearTask();
            current = null;
        }
        // The index is incremented before the lookup, so starting from 0 the first step is the row
        // with index 1.
        curIndex++;
        CfgNewBattleGuideVo vo = StaticDataPool.configNewBattleGuidePool._datapool.Find(t => t.index == curIndex);


        if (vo == null)
        {
			// The signal is raised only if a handler is attached.
			if(finishAllSignal!=null)
				finishAllSignal ();
            return;
        }


        switch ((GuideTaskType)vo.guideTaskType)
        {
            case GuideTaskType.show_fight_tip_until_click_closeBtn:
                current = new ClickBtnTaskBase();
                break;
            case GuideTaskType.start_tirgger_skill_kill_all_soliders:
                current = new KillSoliderTask();
                break;
            case GuideTaskType.start_tirgger_skill_kill_all:
                current = new KillAllTask();
                break;
            case GuideTaskType.drag_motherShipSkill:
                current = new DragMotherShipSkill();
                break;
            case GuideTaskType.get_soul:
                current = new GetSoulTask();
                break;

            
        }

        // The task gets the config index as its id, so the taskFinished log shows which step
        // ended.
        current.mTaskId = curIndex;

        current.EnterTask();

    }



}
