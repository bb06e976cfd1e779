/*
 * Tip step that holds back its dialog until the get-soul display signals it has finished.
 * EnterTask sets isFinishGetSouPanelShow to true, which makes ExcuseTask return early. The
 * showGetSoulFinish_signal handler clears it, after which ExcuseTask runs the base tip polling.
 */
using Net.Nest;
using com.torlebex.xxjn.proto;
using UnityEngine;

/// <summary>
/// 等待获得战魂界面显示结束后，在采用显示内容
/// </summary>
public class SystemGuide_Wait_ForSoulShowFinish_Tip : SystemGuide_None_Tip_Task
{
    /// <summary>
    /// True while waiting for the get-soul display; OnGetSoulPanelFinish sets it false.
    /// </summary>
    private bool isFinishGetSouPanelShow;
    public SystemGuide_Wait_ForSoulShowFinish_Tip(int taskId) : base(taskId)
    {

    }
    public override void EnterTask()
    {
        base.EnterTask();
        Messenger.AddListener(NotiConst.showGetSoulFinish_signal.ToString(), OnGetSoulPanelFinish);
        isFinishGetSouPanelShow = true;
    }

    public override void ClearTask()
    {
        base.ClearTask();
        Messenger.RemoveListener(NotiConst.showGetSoulFinish_signal.ToString(), OnGetSoulPanelFinish);
    }

    public override void ExcuseTask()
    {
        if (tip == null)
        {
            // Until the signal arrives, none of the base checks run and no tip is created.
            if (isFinishGetSouPanelShow) return;
            base.ExcuseTask();
        }
    }

    private void OnGetSoulPanelFinish() 
    {
        isFinishGetSouPanelShow = false;
    }
}
