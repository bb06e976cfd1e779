/*
 * Shows account-binding options: three buttons and a mask, all routed to BtnOnClick by GameObject
 * name. Start sets the unbind button's state and colour from the bindFacebook flag and picks the
 * bind label text from the same flag. Each button may open a confirm panel whose callback is
 * empty, so confirming only dismisses that message.
 */
using UnityEngine;

public class FacebookPanel : MonoBehaviour {
    public GameObject btnBangding;
    public GameObject btnQiehuan;
    public GameObject btnJiebang;
    public GameObject mark;

    public UILabel labBangding;
	// Use this for initialization
	void Start () {
        // Assigning with = replaces any earlier click handler on these objects rather than adding
        // to it.
        UIEventListener.Get(btnBangding).onClick = BtnOnClick;
        UIEventListener.Get(btnQiehuan).onClick = BtnOnClick;
        UIEventListener.Get(btnJiebang).onClick = BtnOnClick;
        UIEventListener.Get(mark).onClick = BtnOnClick;

        GameTools.SetBtnStateAndColour(btnJiebang, Singleton<RoleModel>.Instance.bindFacebook);

        labBangding.text = !Singleton<RoleModel>.Instance.bindFacebook ? GameTools.GetErrCodeText(3199) : GameTools.GetErrCodeText(3200);
    }

    void BtnOnClick(GameObject go)
    {
        switch (go.name)
        {
            case "btnBangding":
                // When already bound, a confirm message is shown; in either case the panel is
                // destroyed.
                if (Singleton<RoleModel>.Instance.bindFacebook)
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(3198), (obj) =>
                    {
                    });
                }
                Destroy(gameObject);
                break;

            case "btnQiehuan":
                // Switch and unbind show a message only when not bound, do nothing otherwise, and
                // leave this panel open.
                if (!Singleton<RoleModel>.Instance.bindFacebook)
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(3194), (obj) =>
                    {
                    });
                }
                break;

            case "btnJiebang":
                if (!Singleton<RoleModel>.Instance.bindFacebook)
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(3195), (obj) =>
                    {
                    });
                }
                break;

            case "zezhao":
                Destroy(gameObject);
                break;
        }
    }
}
