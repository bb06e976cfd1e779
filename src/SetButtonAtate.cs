/*
 * SetState switches the UIButton's enabled look and the click collider together, skipping
 * whichever one is absent.
 */
using UnityEngine;

/// <summary>
/// 按钮可用/不可用：不可用时按钮变灰(UIButton 的禁用色)且不响应点击。
/// </summary>
public class SetButtonAtate : MonoBehaviour
{
    public void SetState(bool state)
    {
        UIButton button = GetComponent<UIButton>();
        if (button != null)
            button.isEnabled = state;
        Collider box = GetComponent<Collider>();
        if (box != null)
            box.enabled = state;
    }
}
