/*
 * Drives the online-reward button. It refreshes whenever the online-reward state signal fires or
 * the object is enabled, and a click sends an OnlineGiftPacket. UpdateView hides the object when
 * onlineId is 0 and shows the remaining time while seconds are left. Once the wait is over it
 * turns on the effect and the collider.
 */
using UnityEngine;

public class OnlineRewardV2 : MonoBehaviour
{
    public UILabel label;
    public GameObject texiao;
    public Collider button;

    private void Awake()
    {
        // The listener is added on awake and removed on destroy, so an inactive button still receives
        // state-change signals.
        Messenger.AddListener(NotiConst.gameModel_onlinereward_statechange_signal.ToString(), UpdateView);
    }

    private void OnEnable()
    {
        UpdateView();
    }

    void Start ()
    {
        UIEventListener.Get(gameObject).onClick = BtnClick;
    }

    void BtnClick(GameObject goObj)
    {
        OnlineGiftPacket packet = new OnlineGiftPacket();
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 重置状态
    /// </summary>
    public void Reset()
    {
        // Effect and collider are switched off on every refresh, and only the zero-seconds branch
        // turns them back on. The button is therefore clickable only when the reward is ready.
        texiao.SetActive(false);
        button.enabled = false;
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    void UpdateView()
    {
        Reset();
        if (Singleton<RoleModel>.Instance.onlineId == 0)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
            if (Singleton<RoleModel>.Instance.onlineLeftSecs > 0)
            {
                // Without event data the label is not written here; StartCount is called instead.
                if (Singleton<MainCtrl>.Instance.eventData == null)
                {
                    Singleton<MainCtrl>.Instance.StartCount();
                }
                else
                {
                    label.text = vp_TimeUtility.TimeToString(Singleton<RoleModel>.Instance.onlineLeftSecs);
                }
            }
            else
            {
                label.text = "";
                texiao.SetActive(true);
                button.enabled = true;
            }
        }
    }
    
    void OnDestroy()
    {
        Messenger.RemoveListener(NotiConst.gameModel_onlinereward_statechange_signal.ToString(), UpdateView);
    }
}
