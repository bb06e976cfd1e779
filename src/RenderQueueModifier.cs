/*
 * Set stores the panel, widget and side and applies them at once. LateUpdate then reapplies them
 * every frame, so depth changes are followed.
 */
using UnityEngine;

/// <summary>
/// 让非 NGUI 的渲染物(Spine 立绘等)排在某个 NGUI 控件的前面或后面：渲染顺序跟着面板和控件的深度走。
/// </summary>
public class RenderQueueModifier : MonoBehaviour
{
    private UIPanel panel;
    private UIWidget target;
    private bool isFront;

    public void Set(UIPanel panel, UIWidget widget, bool isFront = true)
    {
        this.panel = panel;
        this.target = widget;
        this.isFront = isFront;
        LateUpdate();
    }

    void LateUpdate()
    {
        if (panel == null || target == null)
            return;
        // Example: panel depth 3 and widget depth 12 give 3013 in front and 3011 behind. Widget
        // depths must stay within 999 to keep panels apart.
        int order = panel.depth * 1000 + target.depth + (isFront ? 1 : -1);
        foreach (Renderer r in GetComponentsInChildren<Renderer>(true))
            r.sortingOrder = order;
    }
}
