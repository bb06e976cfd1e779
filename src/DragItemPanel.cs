using UnityEngine;
using System;
/// <summary>
/// Drag item panel.write this is very useful, less code and things is Auto and reuable
/// </summary>
public abstract class DragItemPanel : MonoBehaviour
{
    public Action<DragItemPanel> destorySignal;
    public abstract void InitModel(object curargs);
    public void InitModel(params object[] args) { InitModel((object)args); }
    public virtual void TriggeriInitModelSignal()
    {

    }
    public virtual void SetBottomDepth(int depth)
    {

    }
    public  virtual void Close()
    {
        // Listeners are told before the object is destroyed, so owners such as DragItemPanelList
        // can drop their reference.
        if(destorySignal != null)
            destorySignal(this);
        Destroy(gameObject);
    }

    public virtual void  CloseImmediate()
    {
        if (destorySignal != null)
            destorySignal(this);
        DestroyImmediate(gameObject);
    }
}
