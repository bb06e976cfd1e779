/*
 * Equipment tab of the bag. FreshItemView fetches and sorts the equipment list, selects its first
 * entry and sizes a UIWrapContent grid of RowSize-wide rows. The wrap content then calls InitItem
 * per row, which fills the cells and registers them through OnRowSpawn. Selection changes in
 * PackageModel raise equipTabSelectChangeSignal, which drives FreshCurSelectItem to show stats,
 * per-level bonuses, skill text, getBingZhongName names, level limit and price. refreshView also
 * resets the scroll position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using UnityEngine;
using XLua;

public class MainScene_EquipPanel : BaeTab_ItemModelPanel
{
	
	//装备列表
	protected List<CacheItem> storeVos = null;
	
	/// <summary>
	/// Cells per grid row. InitItem maps each column to a child from equip_item1 to equip_item8,
	/// which matches a RowSize of 8.
	/// </summary>
	public int RowSize = 8;
	
	/// <summary>
	/// Scroll view position captured in InitWidget and restored by refreshView.
	/// </summary>
	private Vector3 equipSVPos;
	
	public SetButtonAtate getBtn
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
	
	public UILabel curSelecItemLimitLevelLabel
	{
		get
		{
			return basePanel.label[4];
		}
	}
	
	public UILabel curSelecItemBingZhongLabel
	{
		get
		{
			return basePanel.label[5];
		}
	}
	
	public override void InitWidget()
	{
		base.InitWidget();
		equipSVPos = basePanel.scrollViews[0].transform.localPosition;
		UIEventListener.Get(getBtn.gameObject).onClick += BtnClick;
		UIEventListener.Get(sellBtn.gameObject).onClick += BtnClick;
	}
	
	public override void OnEnable()
	{
		FreshView();
	}
	
	public override void OnDisable()
	{
		Singleton<PackageModel>.Instance.equipTabSelect = null;
	}
	
	//protocal add listser
	protected override void OnAddListener()
	{
		Singleton<PackageModel>.Instance.equipTabSelectChangeSignal += FreshCurSelectItem;
	}
	
	//protocal remove listen
	protected override void OnRemoveListener()
	{
		Singleton<PackageModel>.Instance.equipTabSelectChangeSignal -= FreshCurSelectItem;
	}
	
	
	//按键
	public override void BtnClick(GameObject goObj)
	{
		switch (goObj.name)
		{
			case "hechengB":
				// Passes the selected equipment's itemId to OriginPanel before showing it, so a
				// selection must exist when this button is pressed.
				OriginPanel op = sceneObj.panels[PANEL_ID.OriginPanel] as OriginPanel;
				op.itemId = Singleton<PackageModel>.Instance.equipTabSelect.itemId;
				op.Show();
				break;
			case "chushouB":
				GameTools.OpenPanelID(PANEL_ID.Equip_ResolvePanel);
				break;
		}
	}
	
	public override void FreshView()
	{
		// FreshItemView re-queries the equipment list itself, so the list passed here is not the
		// one shown. The callback then applies the selection to the detail view.
		FreshItemView(Singleton<PackageModel>.Instance.groupByTablType(BagTabType.equip), () => { FreshCurSelectItem(null, Singleton<PackageModel>.Instance.equipTabSelect); });
	}
	
	public override void FreshItemView(List<CacheItem> curSelect, Action onAllFinished = null)
	{
		//总数 排序
		storeVos = Singleton<PackageModel>.Instance.groupByTablType(BagTabType.equip);
		// Sorting and then taking index 0 makes the first item in EquipSortOrder the default
		// selection. An empty list leaves the previous selection in place.
		storeVos.Sort(GameTools.EquipSortOrder);
		if (storeVos.Count > 0) Singleton<PackageModel>.Instance.equipTabSelect = storeVos[0];

		UIWrapContent grid = basePanel.grid[0].GetComponent<UIWrapContent>();
		// Rows use indices from 0 down to minIndex, and the row count is (Count-1)/RowSize + 1.
		// For example, 17 items with RowSize 8 give 16/8 = 2, so minIndex is -2 with rows 0, -1
		// and -2. From 0 to 8 items the quotient is 0, and minIndex is set to -1.
		if ((storeVos.Count - 1) / RowSize == 0)
		{
			grid.minIndex = -1;
			grid.maxIndex = 0;
		}
		else
		{
			grid.minIndex = -(storeVos.Count - 1) / RowSize;
			grid.maxIndex = 0;
		}

		grid.onInitializeItem = InitItem;
		if (grid.enabled) grid.SortBasedOnScrollMovement();
		else grid.enabled = true;
		// Runs synchronously right after the grid setup, unlike the item tab's coroutine spawn.
		if (onAllFinished != null) onAllFinished();
	}
	
	void SwapEquip(ref CacheItem equipL, ref CacheItem equipR)
	{
		CacheItem tempeqiup = equipL;
		equipL = equipR;
		equipR = tempeqiup;
	}

	//滚动项初始化回调
	void InitItem(GameObject go, int wrapIndex, int nIndex)
	{
		for (int i = 0; i < RowSize; i++)
		{
			// nIndex is 0 or negative, so -nIndex is the row number. For example, nIndex -2 and
			// column 3 give list index 2*8+3 = 19.
			var id = -nIndex;
			var currentIndex = id * RowSize + i;
			string equipName = null;
			switch (currentIndex % RowSize)
			{
				case 0:
					equipName = "equip_item1";
					break;
				case 1:
					equipName = "equip_item2";
					break;
				case 2:
					equipName = "equip_item3";
					break;
				case 3:
					equipName = "equip_item4";
					break;
				case 4:
					equipName = "equip_item5";
					break;
				case 5:
					equipName = "equip_item6";
					break;
				case 6:
					equipName = "equip_item7";
					break;
				case 7:
					equipName = "equip_item8";
					break;
			}
			// Cells past the end of the list in the last row are hidden and skipped.
			if (currentIndex < storeVos.Count)
			{
				go.transform.Find(equipName).gameObject.SetActive(true);
			}
			else
			{
				go.transform.Find(equipName).gameObject.SetActive(false);
				continue;
			}

			go.transform.Find(equipName).GetComponent<EquipItem>().model = storeVos[currentIndex];
			go.transform.Find(equipName).GetComponent<EquipItem>().FreshView(storeVos[currentIndex]);
		}
		OnRowSpawn(go.GetComponent<DragItemPanelList>());
		// When the wrapper reinitializes child 0, the selection highlight is reapplied to the new
		// cells.
		if (wrapIndex == 0)
		{
			FreshCurSelectItem(null, Singleton<PackageModel>.Instance.equipTabSelect);
		}
	}
	
	//当前选中
	public override void FreshCurSelectItem(CacheItem old, CacheItem curSelect)
	{
		base.FreshCurSelectItem(old, curSelect);
		
		// With no selection, the empty placeholder replaces the detail block.
		emptyItemModel.SetActive(curSelect == null);
		curSelectItemContent.SetActive((curSelect != null) ? true : false);
		if (curSelect != null)
		{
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
			curSelecItemTypeLabel.text = Singleton<DataPool>.Instance.getTypeName((ItemType)temp.type).ToString();
			
			//enchanse
			string enchansethings = "";
			// Each stat above zero adds a line with its base value. For a levelled item, a green
			// bonus of level times the per-level increase follows it; for example, level 3 with
			// hp_up_lv 10 appends "+30". [00ff18]...[-] is NGUI color markup.
			if (temp.hp > 0)
			{
				enchansethings += FixTool.GetArrStringToString(new string[]
				{
					GameTools.GetErrCodeText(2086, new string[]{temp.hp.ToString()}),
					curSelect.level > 0 ? FixTool.GetArrStringToString(new string[] { "  [00ff18]+", (curSelect.level * temp.hp_up_lv).ToString(), "[-]\n" }) : "\n"
				});
			}
			
			if (temp.atk > 0)
			{
				enchansethings += FixTool.GetArrStringToString(new string[]
				{
					GameTools.GetErrCodeText(2087, new string[]{temp.atk.ToString()}),
					curSelect.level > 0 ? FixTool.GetArrStringToString(new string[] { "  [00ff18]+", (curSelect.level * temp.atk_up_lv).ToString(), "[-]\n" }) : "\n"
				});
			}

			if (temp.def > 0)
			{
				enchansethings += FixTool.GetArrStringToString(new string[]
				{
					GameTools.GetErrCodeText(2088, new string[]{temp.def.ToString()}),
					curSelect.level > 0 ? FixTool.GetArrStringToString(new string[] { "   [00ff18]+", (curSelect.level * temp.def_up_lv).ToString(), "[-]\n" }) : "\n"
				});
			}

			if (temp.light_resist > 0)
			{

				enchansethings += FixTool.GetArrStringToString(new string[]
				{
					GameTools.GetErrCodeText(2089, new string[]{temp.light_resist.ToString()}),
					curSelect.level > 0 ? FixTool.GetArrStringToString(new string[] { "   [00ff18]+", (curSelect.level * temp.light_resist_up_lv).ToString(), "[-]\n" }) : "\n"
				});
			}
			
			//skill show
			if (temp.skill_id != 0)
			{
				//show skill
				var skillsdata = StaticDataPool.configSkillPoolV2._datapoolv2[temp.skill_id];
				enchansethings += skillsdata.skillDescription;
			}
			
			curSelecItemDescLabel.text = enchansethings;
			
			//转职信息
			enchansethings = "";
			// value2 is a comma-separated id list with empty entries dropped, and each entry goes
			// through int.Parse. The trailing comma is trimmed, so "1,3" becomes
			// name(1)+","+name(3).
			var linshi = temp.value2.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			foreach (var VARIABLE in linshi)
			{
				//筛选兵种
				enchansethings += Singleton<DataPool>.Instance.getBingZhongName(int.Parse(VARIABLE)) + ",";
			}
			curSelecItemBingZhongLabel.text = enchansethings.TrimEnd(',');
			curSelecItemLimitLevelLabel.text = temp.value1 + "";
			// The price text uses the cached item's sellPrice, while the sell button checks the
			// config's sell_price.
			curSelecItemPriceLabel.text = GameTools.GetErrCodeText(8138, new string[]{curSelect.sellPrice.ToString()});
			
			// Selling is enabled only when ownerId is 0 and the config has a non-zero sell price.
			// The get button is always enabled.
			sellBtn.SetState((curSelect.ownerId == 0 && temp.sell_price != 0));
			getBtn.SetState(true);
		}
	}
	
	//resort
	public void refreshView()
	{
		// Clears the selection first so an empty list ends with nothing selected. The scroll view
		// position and clip offset are then put back.
		Singleton<PackageModel>.Instance.equipTabSelect = null;
		
		FreshView();
		
		basePanel.grid[0].GetComponent<UIWrapContent>().SortBasedOnScrollMovement();
		basePanel.scrollViews[0].transform.localPosition = equipSVPos;
		UIPanel panel = basePanel.scrollViews[0].GetComponent<UIPanel>();

		panel.clipOffset = UI.sv_offsetSelectSoulModulePanle;
	}
}
