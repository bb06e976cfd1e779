/*
 * Closes the panel after one of three actions picked by the clicked object's name: restart the
 * game, exit through the SDK, or just close. Handlers are added with +=, so other listeners on
 * those buttons stay attached.
 */
using UnityEngine;

public class QuitPanel : MonoBehaviour
{
    public GameObject btnQuit;
    public GameObject btnBackServer;
    public GameObject btnMark;

    void Start()
    {
        UIEventListener.Get(btnQuit).onClick += BtnClick;
        UIEventListener.Get(btnBackServer).onClick += BtnClick;
        UIEventListener.Get(btnMark).onClick += BtnClick;
    }

    void BtnClick(GameObject go)
    {
        switch (go.name)
        {
            case "btnBack":
                GameMain.Instance.GameReStart();
                Destroy(this.gameObject);
                break;
            case "btnQuit":
                SDKManager.ExitSDK();
                Destroy(this.gameObject);
                break;
            case "zezhao":
                Destroy(this.gameObject);
                break;
        }
    }
}
