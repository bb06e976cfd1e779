/*
 * Routes clicks from three objects to one handler: both binding buttons start the SDK login and
 * the mask destroys the panel. On iPhone the Google binding button is hidden at start.
 */
using UnityEngine;

public class BindingPanel : MonoBehaviour
{
    public GameObject BindingFB;
    public GameObject BindingGoogle;
    public GameObject mark;
    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(BindingFB).onClick = BtnOnClick;
        UIEventListener.Get(BindingGoogle).onClick = BtnOnClick;
        UIEventListener.Get(mark).onClick = BtnOnClick;
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            BindingGoogle.SetActive(false);
        }
    }
    private void BtnOnClick(GameObject go)
    {
        // Dispatch depends on the GameObject names in the scene; a renamed object matches no case,
        // and its click does nothing.
        switch (go.name)
        {
            case "btnBangdingFB":
                SDKManager.Login();
                break;
            case "btnBindingGoogle":
                SDKManager.Login();
                break;
            case "btnJiebang":
                break;
            case "zezhao":
                Destroy(gameObject);
                break;
        }
    }
}
