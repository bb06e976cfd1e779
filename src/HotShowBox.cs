/*
 * Shows a one-button confirm panel whose click runs onOk, which must not be null.
 */
using System;

/// <summary>
/// 只有一个确定按钮的提示框(断线、维护等)，点确定后执行 onOk。
/// </summary>
public static class HotShowBox
{
    public static void Show(string message, Action onOk)
    {
        Singleton<SceneMgr>.Instance.CreateConfirmPanel(message, o => onOk(), null, null, null, ConfirmButtonType.OneButton);
    }
}
