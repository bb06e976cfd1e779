/*
 * A guide step that completes on the battle-finish message: EnterTask subscribes, ClearTask
 * unsubscribes and the per-frame step does nothing.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class SystemGuide_Wait_FightResult_None_Task : SystemGuideBaseTask
{
    public SystemGuide_Wait_FightResult_None_Task(int taskId) : base(taskId) { }

    public override void EnterTask()
    {
        Messenger.AddListener(NotiConst.system_task_battle_finish, test);
    }
    public override void ExcuseTask()
    { 
    }

    public override void ClearTask()
    {
        Messenger.RemoveListener(NotiConst.system_task_battle_finish, test);
    }

    public void test()
    {
       
        FinishTask();
    }
}
