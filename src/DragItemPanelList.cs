/*
 * Tracks the item panels spawned into one list and closes them together. Each spawned item is
 * added to items and removes itself again when its destorySignal fires.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
/// <summary>
/// a grid panel have serval item
/// </summary>
public class DragItemPanelList : MonoBehaviour
{
    public List<DragItemPanel> items = new List<DragItemPanel>();
   
    public Action<DragItemPanelList> destorySignal;
    public virtual void CallBackWhenItemSpawn(DragItemPanel curItem)
    {
        items.Add(curItem);
        curItem.destorySignal += (DragItemPanel deadItem) =>
        {
            CollectionHelper.Remove(items, deadItem);  //清理失效Item
        };
    }
    public virtual void CallBackWhenRowFinished()
    {
        
    }
    public virtual void Close()
    {
        // The loop runs backwards because each item's Close fires its destorySignal, which removes
        // that item from items during the loop.
        for (int i = items.Count-1; i >= 0; --i)
        {
            items[i].Close();
        }
        if (destorySignal != null)
            destorySignal(this);
        Destroy(gameObject);
    }

}
