/*
 * A registration form that forwards the trimmed account, password and confirmation to
 * LoginCtrl.Register; this panel does no checks on them. Closing only deactivates the panel, so
 * the fields keep their contents if it is shown again.
 */
using UnityEngine;
using System;

public class registerPanel : MonoBehaviour {
	public UIInput accountText;
	public UIInput passwordText;
	public UIInput passwordTrueText;
    public UIInput JHMText;//激活码
    

	public GameObject btnOK;

    public GameObject closeBtn;

	// Use this for initialization
	void Start () {
		UIEventListener.Get(btnOK).onClick += BtnClick;
        UIEventListener.Get(closeBtn).onClick += BtnClick;
	}

    void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "btnok":
                string account = accountText.value.Trim();
                string password = passwordText.value.Trim();
                string repasswordagain = passwordTrueText.value.Trim();
                // JHMText is not read; the fixed string "nojhm" is always passed.
                string jihuoma = "nojhm";

                Singleton<LoginCtrl>.Instance.Register(account, password, repasswordagain, jihuoma);
                break;
            case "closeBtn":
                this.gameObject.SetActive(false);
                break;
        }
    }
}
