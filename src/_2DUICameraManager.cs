/*
 * Turns the UI camera off while a chapter CG plays. While the component is enabled, it listens for
 * chapter start and end messages and disables or re-enables _uiCamera.
 */
using UnityEngine;

public class _2DUICameraManager : MonoBehaviour
{
    public UICamera _uiCamera;

    void OnEnable()
    {
        Messenger.AddListener(NotiConst.chapater_level_start.ToString(), on_chapater_cg_start);
        Messenger.AddListener(NotiConst.chapater_level_end.ToString(), chapater_cg_end);
    }

    /// <summary>
    /// Unsubscribing here stops callbacks to a disabled or destroyed component.
    /// </summary>
    void OnDisable()
    {
        Messenger.RemoveListener(NotiConst.chapater_level_start.ToString(), on_chapater_cg_start);
        Messenger.RemoveListener(NotiConst.chapater_level_end.ToString(), chapater_cg_end);
    }

    public void on_chapater_cg_start()
    {
        _uiCamera.enabled = false;
    }

    public void chapater_cg_end()
    {
        _uiCamera.enabled = true;
    }
}
