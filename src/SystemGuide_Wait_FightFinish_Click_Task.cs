/*
 * A click guide step that waits frame by frame until the end scene shows a win panel without its
 * role panel, then runs the base click step.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class SystemGuide_Wait_FightFinish_Click_Task : SystemGuide_None_Click_Task
{
    public SystemGuide_Wait_FightFinish_Click_Task(int taskId)
        : base(taskId)
    {
    }
    public override void ExcuseTask()
    {

        // All checks run only while no dialog is shown, and each failed condition waits for the
        // next frame.
        if (dialog == null)
        {
            if (Singleton<SceneMgr>.Instance.current.sceneId != SceneId.EndScene)
                return ;
            if ((Singleton<SceneMgr>.Instance.current as EndScene).vo == null)
                return ;
            if ((Singleton<SceneMgr>.Instance.current as EndScene).curPanel == null)
                return ;
            
            
            // The curPanel must be a WinPanel; the step completes only once its role panel is
            // gone.
            WinPanel winPanel = (Singleton<SceneMgr>.Instance.current as EndScene).curPanel as WinPanel;
                     if (winPanel == null || winPanel.rolePanel != null)
                         return;
                     // The base click step runs on every frame from then on while dialog is still
                     // null.
                     base.ExcuseTask();
        }
    }
}
