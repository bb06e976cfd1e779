/*
 * Shows a waiting overlay in two stages. On enable, the background has alpha 0.1 and juhua is
 * hidden. After AppConst.juhua_wait_timer the background rises to 0.5 and juhua appears. After a
 * further AppConst.delay_for_reconnet, a login network error is raised. OnDisable cancels
 * whichever timers are still active.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class common_WaitingForNetResponse : MonoBehaviour {
    public GameObject juhua;
    public UIWidget balck_bg;
    private EventData wait_juhua;
    private EventData start_reconnect;

    void OnEnable()
    {
        balck_bg.color = new Color(1, 1, 1, 0.1f);
        juhua.gameObject.SetActive(false);
        wait_juhua = RealTimeEventManager.Instance.AddTimeEvent(AppConst.juhua_wait_timer, On_juhua_wait_time,null);
    }

    public void On_juhua_wait_time()
    {
        balck_bg.color = new Color(1, 1, 1, 0.5f);
        juhua.gameObject.SetActive(true);
        // The second timer is scheduled only from this callback, so it never starts if the panel
        // is disabled before the first one fires.
        start_reconnect = RealTimeEventManager.Instance.AddTimeEvent(AppConst.delay_for_reconnet, On_Reconnect, null);
    }


    public void On_Reconnect()
    {
        // Raises NetError with NetType.login through the shared event dispatcher.
        GameMain.Instance.evt.CallEvent(NetConst.NetError, NetType.login);
    }

	void OnDisable()
    {
        if (wait_juhua != null && wait_juhua.isActive)
            wait_juhua.Cancel();
        if (start_reconnect != null && start_reconnect.isActive)
            start_reconnect.Cancel();
    }
}
