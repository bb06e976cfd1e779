/*
 * Shows a two-button confirm dialog. Awake finds the labels and routes both buttons to one click
 * handler. Create fills the title and body and stores the confirm and cancel callbacks. A click
 * runs the matching callback with a null argument and then destroys the dialog's GameObject.
 */
using com.torlebex.xxjn.proto;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;


public class BossDialogSkip : MonoBehaviour
{
    GameObject m_sureBtn;
    GameObject m_noBtn;
    UILabel m_titleTxt;
    UILabel m_contentTxt;

    void Awake() {
        m_noBtn = TransformHelper.FindChild(transform, "cancelBtn");
        m_sureBtn = TransformHelper.FindChild(transform, "sureBtn");
        m_titleTxt = TransformHelper.FindChild<UILabel>(transform,"t1");
        m_contentTxt = TransformHelper.FindChild<UILabel>(transform, "t2");


        UIEventListener.Get(m_noBtn).onClick = ClickBtn;
        UIEventListener.Get(m_sureBtn).onClick = ClickBtn;

    }

    System.Action<object> _OK;
    System.Action<object> _Cancel;

    public void Create(string title, string content, Action<object> OK, Action<object> Cancel)
    {
        m_titleTxt.text = title;
        m_contentTxt.text = content;
        this._OK = OK;
        this._Cancel = Cancel;
    }

    /// <summary>
    /// The button is chosen by the clicked object's name, so the buttons must keep the names
    /// "cancelBtn" and "sureBtn"; any other name does nothing. A callback is cleared after it runs,
    /// so a second click before Destroy takes effect at the end of the frame cannot fire it again.
    /// </summary>
    void ClickBtn(GameObject go)
    {

        switch (go.name)
        {
            case "cancelBtn":
                if (_Cancel != null)
                {
                    _Cancel(null); //放弃返回按钮
                    _Cancel = null;
                }
                close();
                break;
            case "sureBtn":
                if (_OK != null)
                {
                    _OK(null);
                    _OK = null;
                }
                close();
                break;
            default:
                break;
        }

    }
    void close()
    {
        GameObject.Destroy(gameObject);
    }
}
