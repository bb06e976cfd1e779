/*
 * Shows a modal text-input dialog. Create sets the title, the callbacks, the mode and which of two
 * input fields is visible. BtnClick then checks the entered text and passes it to the OK callback
 * before destroying the panel. Mode 1 uses the notice input and hides the cost view; other modes
 * use the normal input, with mode 2 switching it to JHM validation. Create must run before any
 * click, because the callbacks and mode are only set there.
 */
using UnityEngine;
using System;
using com.torlebex.xxjn.proto;

public class CommenInputPanel : MonoBehaviour
{
    public UILabel titleLab;
    public GameObject btnOK;
    public GameObject btnCancel;
    public UIInput noticeInput;
    public UIInput normalInput;
    private Action<string> _OK;
    private Action _Cancel;
    private int _type = 0; //0.normal 1.公告输入 2JHMId
    public GameObject costView;
    public UILabel costLab;

    void Start()
    {
        UIEventListener.Get(btnOK).onClick += BtnClick;
        UIEventListener.Get(btnCancel).onClick += BtnClick;
    }

    void BtnClick(GameObject goObj)
    {
        string name = goObj.name;
        switch (name)
        {
            case "okBtn":
                // Mode 1 reads the notice field; every other mode, including 2, reads the normal
                // field.
                string str = (_type != 1) ? normalInput.value : noticeInput.value;

                // Empty text and text containing a masked word each stop here with a tip, leaving
                // the panel open so the user can try again.
                if (str == "")
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2074));
                    return;
                }
                if (StaticDataPool.configMaskWordPool.GetInMaskWordBeing(str))
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2046));
                    return;
                }
                // The OK callback is optional; the panel closes after it whether or not one was
                // given.
                if (_OK != null) _OK(str);
                close();
                break;

            case "cancelBtn":
                if (_Cancel != null)
                {
                    _Cancel();
                    // Cleared after its single call.
                    _Cancel = null;
                }
                close();
                break;

        }
    }

    private void openBtnOk(System.Object obj)
    {
        if (btnOK != null) btnOK.GetComponent<BoxCollider>().enabled = true;
    }

    public void Create(string title, int cost, Action<string> OK, Action Cancel, int type, string defaultInfo)
    {
        titleLab.text = title;
        _OK = OK;
        _Cancel = Cancel;
        this._type = type;

        // Both inputs get the default text on their labels, so whichever one is shown starts with
        // it.
        normalInput.GetComponent<UILabel>().text = defaultInfo;
        noticeInput.GetComponent<UILabel>().text = defaultInfo;

        if (type == 1)
        {
            noticeInput.gameObject.SetActive(true);
            normalInput.gameObject.SetActive(false);
            costView.SetActive(false);
            costLab.gameObject.SetActive(false);

            noticeInput.value = defaultInfo;
        }
        else
        {
            if (type == 2)
            {
                // Mode 2 replaces that default on the normal input with the text for code 2075 as
                // its prompt.
                normalInput.GetComponent<UILabel>().text = GameTools.GetErrCodeText(2075);
                normalInput.validation = UIInput.Validation.JHM;
            }

            noticeInput.gameObject.SetActive(false);
            normalInput.gameObject.SetActive(true);

            // The cost view is shown only for a positive cost: cost 0 or -5 hides it, cost 10
            // shows it; costLab's text is not set here.
            if (cost <= 0)
            {
                costView.SetActive(false);
                costLab.gameObject.SetActive(false);
            }
            else
            {
                costView.SetActive(true);
                costLab.gameObject.SetActive(true);
            }
        }
    }

    public void setTitle(string title) { titleLab.text = title; }

    public void close()
    {
        GameObject.Destroy(gameObject);
    }
}
