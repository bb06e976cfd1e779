/*
 * One bag grid cell. InitModel takes an object array whose first element is the CacheItem and
 * renders it through its BoxItemGrid as an item drop. A click stores that item as the selection of
 * its own bag tab in PackageModel. The child named "xuanzhong" is the highlight, cleared whenever
 * the cell is enabled.
 */
using System;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using Hello;
using ProtoBuf;
using UnityEngine;
using XLua;

public class BagItem : DragItemPanel
{
	public CacheItem model;
	
	public Action<BagItem> selectSignal;
	
	public BoxItemGrid itemGird;

	private void OnEnable()
	{
		SetSelect(false);
	}
	
	public override void InitModel(object curargs)
	{
		var args = (object[])curargs;
		model = (CacheItem)args[0];
		FreshView(model);
	}

	void OnClick()
	{
		//当前选中
		switch (Singleton<PackageModel>.Instance.getBagTabType(model))
		{
			case BagTabType.item:
				Singleton<PackageModel>.Instance.itemTabSelect = model;
				break;
			case BagTabType.equip:
				Singleton<PackageModel>.Instance.equipTabSelect = model;
				break;
			case BagTabType.fragment:
				Singleton<PackageModel>.Instance.fragmentSelect = model;
				break;
			case BagTabType.drawPic:
				Singleton<PackageModel>.Instance.drawTabSelect = model;
				break;
			case BagTabType.qianghuashi:
				Singleton<PackageModel>.Instance.strongFossilTabSelect = model;
				break;
		}
	}


	public virtual void FreshView(CacheItem mode)
	{        
		itemGird.InitModel(new object[]
		{
			BoxRewardType.item,
			new ItemDrop
			{
				type = 0,
				itemId = mode.itemId,
				num = mode.num
			}
		});
	}

	public void SetSelect(bool isSelect)
	{
		transform.Find("xuanzhong").gameObject.SetActive(isSelect);
	}
}
