/*
 * Abstract base for bag tab panels. InitWidget binds the shared detail widgets from basePanel, and
 * the panel keeps a list of spawned BagItem cells. The selection highlight moves to the cell whose
 * model matches the selected CacheItem. Subclasses fill their grid and call OnRowSpawn for each
 * spawned row so its cells enter bagItems; each cell's destroy signal removes it again.
 */
using System;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using UnityEngine;
using XLua;

public abstract class BaeTab_ItemModelPanel : PanelUnit
{
	public GameObject curSelectItemContent;
	
	public UILabel curSelecItemNameLabel;
	
	public UILabel curSelecItemTypeLabel;
	
	public UILabel curSelecItemDescLabel;
	
	public UILabel curSelecItemPriceLabel;
	public GameObject emptyItemModel; 
	
	public List<BagItem> bagItems = new List<BagItem>();
	
	public BagItem curBagItem;
	
	public abstract void BtnClick(GameObject goObj);
	
	public abstract void FreshView();
	
	public abstract void FreshItemView(List<CacheItem> curSelect, Action onAllFinished = null);
	
	public override void InitWidget()
	{
		curSelectItemContent = basePanel.view[1];
		emptyItemModel = basePanel.view[2];
		curSelecItemNameLabel = basePanel.label[0];
		curSelecItemTypeLabel = basePanel.label[1];
		curSelecItemDescLabel = basePanel.label[2];
		curSelecItemPriceLabel = basePanel.label[3];
	}
	
	public override void RealseWidget()
	{
		bagItems.Clear();
	}
	
	public virtual void FreshCurSelectItem(CacheItem old, CacheItem curSelect)
	{
		// A null selection keeps the previous highlight. Otherwise the old highlight is cleared
		// even if no cell for the new item has been spawned yet.
		if (curSelect != null)
		{
			if (curBagItem != null) curBagItem.SetSelect(false);
			
			BagItem temp = bagItems.Find(t => t.model == curSelect);
			if (temp != null)
			{
				curBagItem = temp;
				curBagItem.SetSelect(true);
			}
		}
	}
	
	//道具spawn 回调
	public void OnRowSpawn(DragItemPanelList dragItemList)
	{
		foreach (var VARIABLE in dragItemList.items)
		{
			bagItems.Add(VARIABLE as BagItem);
			VARIABLE.destorySignal += OnCellDesrory;
		}
	}
	
	//道具销毁 回调
	public void OnCellDesrory(DragItemPanel item)
	{
		item.destorySignal -= OnCellDesrory;
		// Unsubscribes first so a destroyed cell never fires back into this panel.
		CollectionHelper.Remove(bagItems, item as BagItem);
	}
}
