/*
 * Runs the system guide one step at a time, with the step number kept in the account data.
 * ExecuteNextGuide loads the static entry for that step and builds a task with GetBaseTask. It
 * enters the task straight away, or, when the task's GoToId differs from the previous task's,
 * first sends a save packet and waits for event 2019 before entering the held task. A finished
 * task advances the step and runs the next one once the role level reaches OpenLevel. When no
 * static entry exists, it raises finishAllSignal and stops for good.
 */
using com.lorlatra.battlemodule;
using System;
using UnityEngine;

public class SystemGuideTaskMgr
{
    /// <summary>
    /// Task being run; Update ticks it each frame and ExecuteNextGuide clears it before moving on.
    /// </summary>
    public SystemGuideBaseTask current;
    public System.Action finishAllSignal;
    //静态数据
    private StaticGuideVo vo;
    //定义一个缓存的状态id
    public int curGuideId
    {
        get
        {
            // Not cached: reads and writes go straight to the shared account info.
            return Singleton<DataPool>.Instance.acountInfo.guideStep;
        }
        set
        {
            Singleton<DataPool>.Instance.acountInfo.guideStep = value;
        }
    }
    public bool isOver = false;

    /// <summary>
    /// Last finished task, kept so its GoToId can be compared with the next task's.
    /// </summary>
    public SystemGuideBaseTask preSave = null;
    public bool StartSkipGuide = false;
    /// <summary>
    /// Task built but held until the save reply arrives as event 2019.
    /// </summary>
    public SystemGuideBaseTask tmp;
    
    public void OnEnable()
    {
        Messenger.AddListener<SystemGuideBaseTask>(NotiConst.system_task_finish, OnTaskFinished);
        GameMain.Instance.evt.AddListener(2019, GetSaveGuideStep);
    }
    public static int firstBuild = 4;
    public static int secondBuild = 48;

    public static bool StartSkipGuidePanel = true;
    public void OnDisable()
    {
        Messenger.RemoveListener<SystemGuideBaseTask>(NotiConst.system_task_finish, OnTaskFinished);
        GameMain.Instance.evt.RemoveListener(2019, GetSaveGuideStep);
    }
    private void GetSaveGuideStep(object obj)
    {
        // In skip mode the reply only clears the flag; otherwise the held task becomes current and
        // is entered.
        if (StartSkipGuide)
        {
            StartSkipGuide = false;
        }
        else
        {
            current = tmp;
            current.EnterTask();
        }
       
    }
    public void OnTaskFinished(SystemGuideBaseTask curTask)
    {       
        // The step advances before the level check, and vo still holds the finished step's entry,
        // so that entry's OpenLevel decides whether to continue; if it fails, the new step stays
        // stored and nothing runs until ExecuteNextGuide is called again.
        curGuideId++;
        if (Singleton<DataPool>.Instance.roleInfo.level >= vo.OpenLevel)
        {

            ExecuteNextGuide();
        }
    }
   
   
    public void Update()
    {
        if (current != null)
        {
            if (Singleton<DataPool>.Instance.roleInfo.level >= vo.OpenLevel)
            {
                current.ExcuseTask();
            }
        }
    }
    //执行下一个引导 
    public void ExecuteNextGuide()
    {
        if (isOver)
            return;
        if (current != null)
        {
            preSave = current;
            current.ClearTask();           
            current = null;
        }
        vo = null;
        // A null entry means the step number has run past the end of the guide table.
        vo = StaticDataPool.staticStaticGuideVoPool.GetVoData(curGuideId);
        if (vo == null)
        {
            Debug.Log("  系统新手引导结束 ");
            if (finishAllSignal != null)   finishAllSignal();
            isOver = true;
        }
        else
        {
            if (Singleton<DataPool>.Instance.roleInfo.level >= vo.OpenLevel)
            {
                SystemGuideTriggerCondition taskCondition = (SystemGuideTriggerCondition)vo.OpenType;
                SystemGuideType taskType = (SystemGuideType)vo.GuideType;
               
                if (StartSkipGuide)
                {                    
                    SaveGuideStepPacket packet = new SaveGuideStepPacket();
                    int index = 9999;
                    // Takes the first jump id greater than the current id; with jump ids 10, 25
                    // and 40 and vo.id 12, the step becomes 25, and 9999 stays when none is
                    // greater.
                    for (int i = 0; i < StaticDataPool.staticStaticGuideVoPool.arrLevelJumpToID.Count; i++)
                    {
                        if (vo.id < StaticDataPool.staticStaticGuideVoPool.arrLevelJumpToID[i])
                        {
                            index = StaticDataPool.staticStaticGuideVoPool.arrLevelJumpToID[i];
                            break;
                        }
                    }
                    // The server receives the entry's GoToId with guideSkip 1, while the local
                    // step is set to the jump id found above.
                    packet.data.guideStep = vo.GoToId;
                    packet.data.guideSkip = 1;
                    curGuideId = index;
                    GameMain.Instance.Send(packet);
                }
                else
                {
                    tmp = GetBaseTask(taskCondition, taskType, curGuideId);
                    
                    // If the target differs, for example from 3 to 5, progress is saved first and
                    // the task is entered later by GetSaveGuideStep; if it matches or nothing has
                    // finished yet, it is entered now.
                    if (preSave != null && tmp.vo.GoToId != preSave.vo.GoToId)
                    {
                        Debug.Log("  之前的引导" + preSave.vo.GoToId + "和现在的引导 " + tmp.vo.GoToId + "不一样要保存进度才能进行下一步  => ");
                        //发送一个消协
                        SaveGuideStepPacket packet = new SaveGuideStepPacket();
                        packet.data.guideStep = tmp.vo.GoToId;
                        packet.data.guideSkip = 0;
                        GameMain.Instance.Send(packet);
                    }
                    else
                    {
                        if (Singleton<DataPool>.Instance.roleInfo.level >= vo.OpenLevel)
                        {
                            current = tmp;
                            current.EnterTask();
                        }
                    }
                }
             
            }
        }
    }

    public static SystemGuideBaseTask GetBaseTask(SystemGuideTriggerCondition condition, SystemGuideType guideType, int taskId)
    {
        // The key joins the two enum names with an underscore, so condition None and type Click
        // give "None_Click"; an unmatched pair logs an error and returns null.
        String key = FixTool.GetArrStringToString(new String[] { condition.ToString(), "_", guideType.ToString() });
        SystemGuideBaseTask vo = null;
        switch (key)
        {
            case "None_Tip":
                vo = new SystemGuide_None_Tip_Task(taskId);
                break;
            case "None_Tip_WithChangeName":
                vo = new SystemGuide_None_Tip_WithChangeName(taskId);
                break;
            case "None_Click":
                vo = new SystemGuide_None_Click_Task(taskId);
                break;
            case "None_Click_OnFight":
                vo = new SystemGuide_None_Click_OnFight_Task(taskId);
                break;              
            case "Wait_Soul_Drag_Finish_Click":
                vo = new SystemGuide_Wait_Soul_Drag_Finish_Click_Task(taskId);
                break;
            case "Wait_ForSoulShowFinish_Tip":
                vo = new SystemGuide_Wait_ForSoulShowFinish_Tip(taskId);
                break;
            case "Wait_FightFinish_Click":
                vo = new SystemGuide_Wait_FightFinish_Click_Task(taskId);
                break;
			case "Wait_FightResult_None":
				vo = new SystemGuide_Wait_FightResult_None_Task (taskId);
				break;
            default:
                Debug.LogError("this ? " + key);
                break;
        }
        return vo;
    }
   
}
