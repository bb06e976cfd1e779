/*
 * Drag and drop for list items. On drag start the original clones itself under the same parent,
 * marks the clone and hands the drag to it. The clone then follows the pointer and, on drag end,
 * handles the drop and destroys itself.
 */
using UnityEngine;

/// <summary>
/// 可拖放的列表项：开始拖动时复制一份跟着手指走(原件不动)，松手时由 OnDragDropRelease 处理落点。
/// </summary>
public class Temp_UIDragDropItem : MonoBehaviour
{
    protected UIButton mButton;
    protected Collider mCollider;
    /// <summary>
    /// int.MinValue means the item is not being dragged. Only the clone gets another value, so only
    /// the clone moves and reacts to drag end.
    /// </summary>
    protected int mTouchID = int.MinValue;

    protected virtual void Awake()
    {
        mButton = GetComponent<UIButton>();
        mCollider = GetComponent<Collider>();
    }

    void OnDragStart()
    {
        // A clone that is already dragging ignores a new drag start, so it never spawns clones of
        // itself.
        if (!enabled || mTouchID != int.MinValue)
            return;
        OnClone();
        GameObject clone = NGUITools.AddChild(transform.parent.gameObject, gameObject);
        clone.transform.localPosition = transform.localPosition;
        Temp_UIDragDropItem item = clone.GetComponent<Temp_UIDragDropItem>();
        item.mTouchID = 0;
        item.OnDragDropStart();
        // Redirecting the current touch makes NGUI send the following OnDrag and OnDragEnd to the
        // clone instead of the original.
        UICamera.currentTouch.dragged = clone;
    }

    void OnDrag(Vector2 delta)
    {
        if (mTouchID != int.MinValue)
            transform.localPosition += new Vector3(delta.x, delta.y, 0);
    }

    void OnDragEnd()
    {
        if (mTouchID != int.MinValue)
            OnDragDropRelease(UICamera.hoveredObject);
    }

    /// <summary>原件被复制出拖动的那一份之前调用。</summary>
    protected virtual void OnClone()
    {
    }

    /// <summary>拖动的那一份开始拖：拖动中不接受点击。</summary>
    protected virtual void OnDragDropStart()
    {
        if (mButton != null) mButton.isEnabled = false;
        else if (mCollider != null) mCollider.enabled = false;
    }

    /// <summary>松手：恢复输入并丢掉拖动的那一份。</summary>
    protected virtual void OnDragDropRelease(GameObject surface)
    {
        mTouchID = int.MinValue;
        if (mButton != null) mButton.isEnabled = true;
        else if (mCollider != null) mCollider.enabled = true;
        NGUITools.Destroy(gameObject);
    }
}
