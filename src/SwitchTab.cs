/*
 * Marks one tab of a row as pressed by its name. Only direct children are walked, children without
 * a UIButton are skipped, and an unknown tabName leaves every button in its normal state.
 */
using UnityEngine;

/// <summary>
/// 一排页签(子物体)：ChoseOneTab 把名字相同的那个显示为选中(按下的颜色)，其余的恢复。
/// </summary>
public class SwitchTab : MonoBehaviour
{
    public void ChoseOneTab(string tabName)
    {
        foreach (Transform child in transform)
        {
            UIButton button = child.GetComponent<UIButton>();
            if (button != null)
                button.state = child.name == tabName ? UIButtonColor.State.Pressed : UIButtonColor.State.Normal;
        }
    }
}
