/*
 * Keeps a single online-reward countdown. StartCount creates a RealTimeEventManager timer from
 * RoleModel.onlineLeftSecs only while none is pending. OnTime copies leftTime back into RoleModel,
 * and TimeEnd clears eventData so a later StartCount can start afresh; both broadcast the reward
 * state change.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

public class MainCtrl : Singleton<MainCtrl> {
    

    public EventData eventData = null;
    public void Init() {
    }
    public void StartCount() {
        if (eventData == null) {
            eventData = RealTimeEventManager.Instance.AddTimeEvent(Singleton<RoleModel>.Instance.onlineLeftSecs,TimeEnd,OnTime);
        }
    }

    void TimeEnd() {
        eventData = null;
        Messenger.Broadcast(NotiConst.gameModel_onlinereward_statechange_signal.ToString());
    }

    public void OnTime() {
        Singleton<RoleModel>.Instance.onlineLeftSecs = eventData.leftTime;
        Messenger.Broadcast(NotiConst.gameModel_onlinereward_statechange_signal.ToString());
    }
    public void Release()
    {
    }
}
