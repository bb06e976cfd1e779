/*
 * SelectBtn shows one tab's selected state with UIButton's pressed colour. SelectGroup wires a
 * click handler on each tab that selects it and reports its index. SetIndex walks all tabs so that
 * only the matching ones show as selected.
 */
using System;
using UnityEngine;

/// <summary>
/// 一组页签按钮里的一个。index 从 1 开始；startAt/endAt 是这个页签对应活动的开始和结束时间。
/// </summary>
public class SelectBtn : MonoBehaviour
{
    public int index;
    public int startAt;
    public int endAt;

    /// <summary>选中的页签显示为按下的颜色。</summary>
    public void SetSelect(bool isSelect)
    {
        UIButton button = GetComponent<UIButton>();
        if (button != null)
            button.state = isSelect ? UIButtonColor.State.Pressed : UIButtonColor.State.Normal;
    }
}

/// <summary>
/// 页签组：同时只选中一个。SetIndex(n) 只选中 index 为 n 的页签，调用方自己再调它的处理方法；
/// 点击页签时选中它并回调 callBack(它的 index)。组没启用时点击无效，启用时选中 nowSelect。
/// </summary>
public class SelectGroup : MonoBehaviour
{
    public SelectBtn[] selects;
    public Action<int> callBack;
    public int nowSelect;

    void Start()
    {
        // If selects is unset at Start, no handler is wired, so addUIEventListener must be called
        // after the tabs are assigned.
        if (selects != null)
            addUIEventListener();
    }

    void OnEnable()
    {
        // nowSelect 0 means no tab, since tab indexes start at 1.
        if (nowSelect > 0)
            SetIndex(nowSelect);
    }

    public void addUIEventListener()
    {
        for (int i = 0; i < selects.Length; i++)
        {
            SelectBtn btn = selects[i];
            // Assigns the handler rather than adding it, so calling addUIEventListener again
            // replaces handlers instead of doubling them.
            UIEventListener.Get(btn.gameObject).onClick = go =>
            {
                if (!enabled)
                    return;
                SetIndex(btn.index);
                if (callBack != null)
                    callBack(btn.index);
            };
        }
    }

    public void SetIndex(int index)
    {
        nowSelect = index;
        for (int i = 0; i < selects.Length; i++)
            selects[i].SetSelect(selects[i].index == index);
    }
}
