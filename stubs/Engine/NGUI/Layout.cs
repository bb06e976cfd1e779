// Stand-in for NGUI's layout components (the UI plug-in is not rebuilt here): grids and tables place their children by cell size,
// scroll views move their panel; nothing is drawn and there is no drag input.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = true;
    /// <summary>Order the children by name instead of by sibling order.</summary>
    public bool sorted;
    public bool repositionNow;

    private void Start()
    {
        Reposition();
    }

    private void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    /// <summary>The children in layout order (only the active ones while hideInactive is set).</summary>
    public BetterList<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf)
                list.Add(t);
        }
        if (sorted)
            list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        BetterList<Transform> result = new BetterList<Transform>();
        foreach (Transform t in list)
            result.Add(t);
        return result;
    }

    public Transform GetChild(int index)
    {
        BetterList<Transform> list = GetChildList();
        return index >= 0 && index < list.size ? list[index] : null;
    }

    /// <summary>Places the children cell by cell, maxPerLine to a line (0: one line).</summary>
    public void Reposition()
    {
        BetterList<Transform> list = GetChildList();
        int x = 0, y = 0;
        for (int i = 0; i < list.size; i++)
        {
            Transform t = list[i];
            float z = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, z)
                : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
        repositionNow = false;
    }
}

public class UITable : MonoBehaviour
{
    public delegate void OnReposition();

    public OnReposition onReposition;
    public bool repositionNow;

    private void Start()
    {
        Reposition();
    }

    private void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    /// <summary>Stacks the active children downwards, each as tall as the widgets under it.</summary>
    public void Reposition()
    {
        float y = 0f;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!t.gameObject.activeSelf)
                continue;
            float top = 0f, bottom = 0f;
            UIWidget[] widgets = t.GetComponentsInChildren<UIWidget>();
            for (int w = 0; w < widgets.Length; w++)
            {
                Vector3[] c = widgets[w].worldCorners;
                top = w == 0 ? c[1].y - t.position.y : Math.Max(top, c[1].y - t.position.y);
                bottom = w == 0 ? c[0].y - t.position.y : Math.Min(bottom, c[0].y - t.position.y);
            }
            t.localPosition = new Vector3(t.localPosition.x, y - top, t.localPosition.z);
            y -= top - bottom;
        }
        repositionNow = false;
        if (onReposition != null)
            onReposition();
    }
}

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }

    public delegate void OnDragNotification();

    public Movement movement = Movement.Horizontal;
    public OnDragNotification onDragFinished;

    private bool mStartSaved;
    private Vector3 mStartPos;
    private Vector2 mStartOffset;

    public UIPanel panel { get { return GetComponent<UIPanel>(); } }

    /// <summary>The content's extent in the panel's space: the widgets under the scroll view.</summary>
    public Bounds bounds
    {
        get
        {
            UIWidget[] widgets = GetComponentsInChildren<UIWidget>();
            if (widgets.Length == 0)
                return new Bounds(Vector3.zero, Vector3.zero);
            Vector3 p = transform.position;
            float x0 = float.MaxValue, y0 = float.MaxValue, x1 = float.MinValue, y1 = float.MinValue;
            foreach (UIWidget w in widgets)
            {
                Vector3[] c = w.worldCorners;
                x0 = Math.Min(x0, c[0].x - p.x);
                y0 = Math.Min(y0, c[0].y - p.y);
                x1 = Math.Max(x1, c[2].x - p.x);
                y1 = Math.Max(y1, c[2].y - p.y);
            }
            return new Bounds(new Vector3((x0 + x1) * 0.5f, (y0 + y1) * 0.5f, 0f), new Vector3(x1 - x0, y1 - y0, 0f));
        }
    }

    private void SaveStart()
    {
        if (mStartSaved)
            return;
        mStartSaved = true;
        mStartPos = transform.localPosition;
        UIPanel p = panel;
        mStartOffset = p != null ? p.clipOffset : Vector2.zero;
    }

    /// <summary>Moves the content by a local offset: the panel moves and its clipping moves back.</summary>
    public void MoveRelative(Vector3 relative)
    {
        SaveStart();
        transform.localPosition += relative;
        UIPanel p = panel;
        if (p != null)
            p.clipOffset = new Vector2(p.clipOffset.x - relative.x, p.clipOffset.y - relative.y);
    }

    public void MoveAbsolute(Vector3 absolute)
    {
        MoveRelative(absolute);
    }

    /// <summary>Scrolls back to where the content started.</summary>
    public void ResetPosition()
    {
        SaveStart();
        transform.localPosition = mStartPos;
        UIPanel p = panel;
        if (p != null)
            p.clipOffset = mStartOffset;
    }

    public bool RestrictWithinBounds(bool instant)
    {
        UIPanel p = panel;
        if (p == null)
            return false;
        Bounds b = bounds;
        Vector3 offset = p.CalculateConstrainOffset(b.min, b.max);
        if (Math.Abs(offset.x) < 0.1f && Math.Abs(offset.y) < 0.1f)
            return false;
        MoveRelative(offset);
        return true;
    }

    /// <summary>Scrolls to a point of the content: 0 shows its left/top end, 1 its right/bottom end.</summary>
    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        UIPanel p = panel;
        if (p == null)
            return;
        Bounds b = bounds;
        Vector2 view = p.GetViewSize();
        Vector2 centre = p.clipOffset;
        float ox = movement == Movement.Vertical ? centre.x : Mathf.Lerp(b.min.x + view.x * 0.5f, b.max.x - view.x * 0.5f, x);
        float oy = movement == Movement.Horizontal ? centre.y : Mathf.Lerp(b.max.y - view.y * 0.5f, b.min.y + view.y * 0.5f, y);
        MoveRelative(new Vector3(centre.x - ox, centre.y - oy, 0f));
    }

    /// <summary>There are no scroll bars to update.</summary>
    public void UpdateScrollbars(bool recalculateBounds)
    {
    }

    /// <summary>A press starts or ends a drag; no drag ever happens here, so there is nothing to end.</summary>
    public void Press(bool pressed)
    {
    }
}

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    private void Start()
    {
        if (scrollView == null)
            scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
    }
}

public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    public int itemSize = 100;
    public bool cullContent = true;
    public int minIndex;
    public int maxIndex;
    public OnInitializeItem onInitializeItem;

    private bool Horizontal
    {
        get
        {
            UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
            return sv == null || sv.movement == UIScrollView.Movement.Horizontal;
        }
    }

    private void Start()
    {
        SortBasedOnScrollMovement();
    }

    /// <summary>Orders the children by their place along the scroll direction, lines them up one itemSize apart and fills them.</summary>
    public void SortBasedOnScrollMovement()
    {
        bool horizontal = Horizontal;
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
            list.Add(transform.GetChild(i));
        if (horizontal)
            list.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else
            list.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        for (int i = 0; i < list.Count; i++)
        {
            Transform t = list[i];
            t.SetSiblingIndex(i);
            t.localPosition = horizontal ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
            // As NGUI's UpdateItem: every child is handed its index, so a list may hide the slots past its data.
            if (onInitializeItem != null) onInitializeItem(t.gameObject, i, i);
        }
    }

    /// <summary>Gives each child the data index of its place; children outside minIndex..maxIndex are left as they are.</summary>
    public void WrapContent()
    {
        bool horizontal = Horizontal;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            int realIndex = horizontal ? Mathf.RoundToInt(t.localPosition.x / itemSize) : Mathf.RoundToInt(-t.localPosition.y / itemSize);
            if (minIndex == maxIndex || (minIndex <= realIndex && realIndex <= maxIndex))
            {
                if (onInitializeItem != null)
                    onInitializeItem(t.gameObject, i, realIndex);
            }
        }
    }
}

public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnFinished();

    public OnFinished onFinished;
    /// <summary>The game's addition: called whenever a child has been centred.</summary>
    public Action centerSignal;
    public GameObject mCenteredObject { get; private set; }

    /// <summary>Centres the centred child again, or the first active child when none is.</summary>
    public void Recenter()
    {
        Transform target = null;
        if (mCenteredObject != null && mCenteredObject.transform.parent == transform && mCenteredObject.activeSelf)
            target = mCenteredObject.transform;
        for (int i = 0; target == null && i < transform.childCount; i++)
        {
            if (transform.GetChild(i).gameObject.activeSelf)
                target = transform.GetChild(i);
        }
        if (target != null)
            CenterOn(target);
    }

    /// <summary>Scrolls the panel above so the target sits at its centre.</summary>
    public void CenterOn(Transform target)
    {
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (sv != null && sv.panel != null)
        {
            UIPanel p = sv.panel;
            Vector3 centre = new Vector3(p.clipOffset.x, p.clipOffset.y, 0f) + p.transform.position;
            Vector3 offset = target.position - centre;
            if (sv.movement == UIScrollView.Movement.Horizontal) offset.y = 0f;
            if (sv.movement == UIScrollView.Movement.Vertical) offset.x = 0f;
            offset.z = 0f;
            sv.MoveRelative(-offset);
        }
        mCenteredObject = target.gameObject;
        if (centerSignal != null)
            centerSignal();
        if (onFinished != null)
            onFinished();
    }

    /// <summary>The game's addition: centres the active child offset steps after the centred one (clamped at the ends).
    /// Every caller passes 0 as the second argument, whose use is not known; it is not used.</summary>
    public void SwitchOffset(int offset, int p1 = 0)
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).gameObject.activeSelf)
                list.Add(transform.GetChild(i));
        }
        if (list.Count == 0)
            return;
        int index = mCenteredObject != null ? list.IndexOf(mCenteredObject.transform) : 0;
        index = Mathf.Clamp(Math.Max(index, 0) + offset, 0, list.Count - 1);
        CenterOn(list[index]);
    }
}

public class UIScrollBar : UISlider
{
}

public class UIAnchor : MonoBehaviour
{
}

public class UIStretch : MonoBehaviour
{
}

public class UIDragDropContainer : MonoBehaviour
{
}
