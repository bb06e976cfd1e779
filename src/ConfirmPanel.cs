/*
 * Shows a confirm dialog whose OK and Cancel callbacks each receive a parameter stored by Create.
 * The mode in _type changes what OK does. Mode 1 passes the current description text instead of
 * paramOK. Mode 0 closes the panel afterwards. Mode 2 keeps the panel open and disables the OK
 * collider until the TimeLine event scheduled with delay 1 calls openBtnOk.
 */
using UnityEngine;
using System;
using com.torlebex.xxjn.proto;

public class ConfirmPanel : MonoBehaviour
{
    public UILabel txtDesc;
    public GameObject btnOK;
    public GameObject btnCancel;
    private Action<object> _OK;
    private Action<object> _Cancel;
    private object _paramOK = null;
    private object _paramCancel = null;
    private int _type = 0; //0.normal 1.JHM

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
            case "btnOK":
                if (_OK != null)
                {
                    if (_type == 1)
                        _OK(txtDesc.text);
                    else
                        _OK(_paramOK);
                }
                // Only mode 0 closes on OK; modes 1 and 2 leave the panel open.
                if (_type == 0)
                    close();

                if (_type == 2)
                {
                    goObj.GetComponent<BoxCollider>().enabled = false;
                    TimeLine.GetInstance().AddTimeEvent(openBtnOk, 1);
                }

                break;

            case "btnCancel":
                if (_Cancel != null)
                {
                    _Cancel(_paramCancel);
                    _Cancel = null;
                }
                close();
                break;

        }
    }

    private void openBtnOk(System.Object obj)
    {
        // The null check covers the button being destroyed before the delayed event runs.
        if (btnOK != null) btnOK.GetComponent<BoxCollider>().enabled = true;
    }

    public void Create(string desc, Action<object> OK, object paramOK = null, Action<object> Cancel = null, object paramCancel = null, int type = 0)
    {
        txtDesc.text = desc;
        _OK = OK;
        _Cancel = Cancel;
        _paramOK = paramOK;
        _paramCancel = paramCancel;
        _type = type;
    }

    /// <summary>
    /// Switches to mode 1 after Create; OK then receives txtDesc.text read at click time, not the
    /// value stored in _paramOK.
    /// </summary>
    public void createJHMId() { _type = 1; _paramOK = txtDesc.text; }

    public void setTxtDesc(string desc)
    {
        txtDesc.text = desc;
    }

    public void close()
    {
        GameObject.Destroy(gameObject);
    }
}
