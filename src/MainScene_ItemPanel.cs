/*
 * Item tab of the bag. It sorts the item-tab entries, splits them into rows of 8 and spawns row
 * and cell prefabs through a coroutine, registering cells via OnRowSpawn. The selection refresh
 * runs once the spawn completes. The detail side shows count, description and sell price with a
 * gold or gaodaMetal icon, and enables use and sell by item rules. The buttons only open confirm
 * panels, while server responses for use, sell and energy drug use rebuild the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using ProtoBuf;
using UnityEngine;
using XLua;
using System.Linq;

public class MainScene_ItemPanel : BaeTab_ItemModelPanel
{
	public SetButtonAtate useBtn
	{
		get
		{
			return basePanel.btns[0].GetComponent<SetButtonAtate>();
		}
	}
	
	public SetButtonAtate sellBtn
	{
		get
		{
			return basePanel.btns[1].GetComponent<SetButtonAtate>();
		}
	}
	
	public UI2DSprite moneyIcon
	{
		get
		{
			return basePanel.sprite[0];
		}
	}
	
	public override void InitWidget()
	{
		base.InitWidget();
		
		UIEventListener.Get(useBtn.gameObject).onClick += BtnClick;
		UIEventListener.Get(sellBtn.gameObject).onClick += BtnClick;
	}
	
	public override void OnEnable()
	{
		FreshView();
	}
	
	public override void OnDisable()
	{
		Singleton<PackageModel>.Instance.itemTabSelect = null;
		// Drops the money icon sprite; it is set again when a sellable item is selected.
		moneyIcon.sprite2D = null;
	}
	
	//protocal add listser
	protected override void OnAddListener()
	{
		GameMain.Instance.evt.AddListener((int)FunctionProtocal.PACKAGE_ITEM_USE_RESPONSE, resp_onUse);
		GameMain.Instance.evt.AddListener((int)FunctionProtocal.PACKAGE_ITEM_SELL_RESPONSE, resp_onSell);
		GameMain.Instance.evt.AddListener((int)FunctionProtocal.USE_ENERGY_DRUG_RESPONSE, ResultUseEnergy);
		
		Singleton<PackageModel>.Instance.itemTabSelectChangeSignal += FreshCurSelectItem;
	}
	
	//protocal remove listen
	protected override void OnRemoveListener()
	{
		GameMain.Instance.evt.RemoveListener((int)FunctionProtocal.PACKAGE_ITEM_USE_RESPONSE, resp_onUse);
		GameMain.Instance.evt.RemoveListener((int)FunctionProtocal.PACKAGE_ITEM_SELL_RESPONSE, resp_onSell);
		GameMain.Instance.evt.RemoveListener((int)FunctionProtocal.USE_ENERGY_DRUG_RESPONSE, ResultUseEnergy);
		
		Singleton<PackageModel>.Instance.itemTabSelectChangeSignal -= FreshCurSelectItem;
	}
	
	//按键
	public override void BtnClick(GameObject goObj)
	{
		switch (goObj.name)
		{
			case "shiyongB":
				GameTools.OpenPanelID(PANEL_ID.MainScene_UseConfirmPanel);
				break;
			case "chushouB":
				GameTools.OpenPanelID(PANEL_ID.MainScene_SellItemPanel);
				break;
		}
	}
	
	public override void FreshView()
	{
		FreshItemView(Singleton<PackageModel>.Instance.groupByTablType(BagTabType.item), () => { FreshCurSelectItem(null, Singleton<PackageModel>.Instance.itemTabSelect); });
	}
	
	public override void FreshItemView(List<CacheItem> curSelectItem, Action onAllFinished = null)
	{
		// Sorts the passed list in place, then splits it into rows with 8 columns.
		curSelectItem.Sort(GameTools.ItemSortOrder);
		CacheItem[][] itemsOne = FixUtil.SpliteToArrays_CertainCols<CacheItem>(curSelectItem.ToArray(), 8);
		
		// Stays null when the split returns null, and is passed to the spawner unchanged.
		System.Collections.ArrayList[] uiList = null;
		if (itemsOne != null)
		{
			uiList = new System.Collections.ArrayList[itemsOne.Length];
			for (int i = 0; i < uiList.Length; i++)
			{
				uiList[i] = new System.Collections.ArrayList();
				for (int j = 0; j < itemsOne[i].Length; j++)
				{
					// Each cell's argument is an object[] holding only the CacheItem, the shape
					// BagItem.InitModel unpacks as args[0].
					uiList[i].Add(new object[]
					{
						itemsOne[i][j],
					});
				}
			}
		}

		// The first item after sorting is selected by default; an empty list clears the selection.
		if (itemsOne != null && itemsOne.Length != 0 && itemsOne[0].Length != 0) Singleton<PackageModel>.Instance.itemTabSelect = itemsOne[0][0];
		else Singleton<PackageModel>.Instance.itemTabSelect = null;

		string row = UI.DragItem.prePath + "/" + UI.DragItem.daojuItem_row;
		string item = UI.DragItem.prePath + "/" + UI.DragItem.daojuItem;
		// Spawning runs as a coroutine on GameMain, so onAllFinished, the selection refresh, is
		// left to the spawner and can run after this method returns.
		GameMain.Instance.StartCoroutine(GameTools.SpawnDrag2dArrayItems(basePanel.grid[0], row, uiList, item, 1, OnRowSpawn, onAllFinished));
	}
	
	void SwapCacheItem(ref CacheItem storeLeft, ref CacheItem storeRight)
	{
		CacheItem tempeqiup = storeLeft;
		storeLeft = storeRight;
		storeRight = tempeqiup;
	}
	
	public override void FreshCurSelectItem(CacheItem old, CacheItem curSelect)
	{
		base.FreshCurSelectItem(old, curSelect);
		
		curSelectItemContent.SetActive((curSelect != null) ? true : false);
		emptyItemModel.SetActive(curSelect == null);
		
		if (curSelect != null)
		{
			//显示道具的具体数据
			
			ConfigItemVo temp = Singleton<PackageModel>.Instance.getItemVo(curSelect);
			basePanel.view[0].GetComponent<BoxItemGrid>().InitModel(new object[]
			{
				BoxRewardType.item,
				new ItemDrop
				{
					type = 0,
					itemId = curSelect.itemId,
					num = curSelect.num
				}
			});
			
			curSelecItemNameLabel.text = temp.name;
			curSelecItemTypeLabel.text = GameTools.GetErrCodeText(8137, new string[] { curSelect.num.ToString()} );
			curSelecItemDescLabel.text = temp.desc.Replace("\\n", "\n");
			// A sell price of 0 makes the item unsellable: the button is off, message 8139 is
			// shown and the icon is hidden. ItemType_GaoDaJinShu items are priced in gaodaMetal,
			// and all others in gold.
			sellBtn.SetState( temp.sell_price == 0 ? false : true);
			if (temp.sell_price != 0)
			{
				curSelecItemPriceLabel.text = GameTools.GetErrCodeText(8138, new string[] { temp.sell_price.ToString()} );
				moneyIcon.gameObject.SetActive(true);
				if (temp.type == (int)ItemType.ItemType_GaoDaJinShu)
					GameTools.ShowMoneyIcon(moneyIcon, MoneyType.gaodaMetal);
				else
					GameTools.ShowMoneyIcon(moneyIcon, MoneyType.gold);
			}
			else
			{
				curSelecItemPriceLabel.text =GameTools.GetErrCodeText(8139, new string[]{});
				moneyIcon.gameObject.SetActive(false);
			}
			
			// For Equip, Piece and CrystalNess types, value1 is a required item id. A value of 0
			// allows use; otherwise use is allowed only if some cached item has that id. Other
			// types are usable when use_type is non-zero.
			if ((temp.type == (int)ItemType.ItemType_Equip || temp.type == (int)ItemType.ItemType_Piece) || temp.type == (int)ItemType.ItemType_CrystalNess)
			{
				if (temp.value1 == 0)
				{
					useBtn.SetState(true);
				}
				else
				{
					///进行前置物品的判定
					ConfigItemVo needItemTemp = StaticDataPool.configItemPool.GetConfigItemVo(temp.value1);
					//首先查询有没有
					CacheItem queryItem = null;
					// Scans every cached item in DataPool.itemsDic; any single match is enough to
					// allow use.
					foreach (var VARIABLE in Singleton<DataPool>.Instance.itemsDic.Values)
					{
						if (VARIABLE.itemId == needItemTemp.id)
							queryItem = VARIABLE;
					}
					bool useVerify = queryItem != null ? true : false;
					
					if (useVerify)
						useBtn.SetState(true);
					else
						useBtn.SetState(false);
				}
			}
			else
			{
				bool state = temp.use_type != 0;
				useBtn.SetState(state);
			}
		}
	}
	
	#region protocal resp
	
	public void resp_onUse(object obj)
	{
		// A use response rebuilds the list, which reselects the first sorted item.
		FreshView();
	}
	
	public void resp_onSell(object obj)
	{
		// Clears the selection before the rebuild. FreshItemView then selects the first item, or
		// none if the list is empty.
		Singleton<PackageModel>.Instance.itemTabSelect = null;
		FreshView();
	}
	
	void ResultUseEnergy(object param)
	{
		// The payload is protobuf bytes of UseEnergyDrugResponse, and only BAG_SUCCESS triggers a
		// rebuild.
		byte[] protoData = (byte[])param;
		Stream stream = new MemoryStream(protoData);
		UseEnergyDrugResponse data = Serializer.Deserialize<UseEnergyDrugResponse>(stream);
		if (data.result == BagResult.BAG_SUCCESS)
		{
			FreshView();
		}
	}
	
	#endregion
	
}
