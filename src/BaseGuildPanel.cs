/*
 * Wires every button in basePanel.btns to a virtual BtnClick, which subclasses override to act on
 * clicks.
 */
using UnityEngine;

public abstract class BaseGuildPanel : PanelUnit {

    public override void InitWidget()
    {
        foreach (GameObject item in basePanel.btns)
        {
            UIEventListener.Get(item).onClick += BtnClick;
        }
    }



    public virtual void BtnClick(GameObject obj)
    {
    }

 }
