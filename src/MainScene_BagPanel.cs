/*
 * Bag window that switches among five tab sub-panels and keeps PackageModel.curBagTabType in step
 * with the one shown. Each tab button sets the tab type and shows its sub-panel, then
 * FreshTabButton restyles all buttons from that type. While listeners are registered, bag add,
 * change and remove messages refresh the two red-dot indicators. The return button closes the
 * whole window.
 */
using UnityEngine;
using XLua;

public class MainScene_BagPanel : GroupListPanel
{
	public GameObject fanghuiB;
	
	public override void InitWidget()
	{
		foreach (var item in basePanel.btns)
		{
			UIEventListener.Get(item.gameObject).onClick += BtnClick;
		}
	}
	
	public override void OnEnable()
	{
		// OnTabChanged never reads oldValue, so the item argument has no effect here. The call
		// reopens whichever tab curBagTabType holds.
		OnTabChanged(BagTabType.item, Singleton<PackageModel>.Instance.curBagTabType);
		UpdateRuby();
	}
	
	public override void OnDisable()
	{
		base.OnDisable();
		// Resets the remembered tab so the next open starts on the item tab.
		Singleton<PackageModel>.Instance.curBagTabType = BagTabType.item;
	}
	
	protected override void OnAddListener()
	{
		Messenger.AddListener(NotiConst.gameModel_bagModel_addone_item_Signal.ToString(), UpdateRuby);
		Messenger.AddListener(NotiConst.gameModel_bagModel_changeone_item_Signal.ToString(), UpdateRuby);
		Messenger.AddListener(NotiConst.gameModel_bagModel_removeone_item_Signal.ToString(), UpdateRuby);
	}
	
	protected override void OnRemoveListener()
	{
		Messenger.RemoveListener(NotiConst.gameModel_bagModel_addone_item_Signal.ToString(), UpdateRuby);
		Messenger.RemoveListener(NotiConst.gameModel_bagModel_changeone_item_Signal.ToString(), UpdateRuby);
		Messenger.RemoveListener(NotiConst.gameModel_bagModel_removeone_item_Signal.ToString(), UpdateRuby);
	}
	
	public void OnTabChanged(BagTabType oldValue, BagTabType newValue)
	{
		switch (newValue)
		{
			case BagTabType.item:
				ShowSub(PANEL_ID.MainScene_ItemPanel);
				break;
			
			case BagTabType.equip:
				ShowSub(PANEL_ID.MainScene_EquipPanel);
				break;
			
			case BagTabType.fragment:
				ShowSub(PANEL_ID.MainScene_FrgmentPanel);
				break;
			
			case BagTabType.drawPic:
				ShowSub(PANEL_ID.MainScene_DrawPanel);
				break;
			
			case BagTabType.qianghuashi:
				ShowSub(PANEL_ID.MainScene_StrongFossilPanel);
				break;
		}
		
		// The buttons are restyled after every tab switch so the highlight follows curBagTabType.
		FreshTabButton();
	}
	
	// 按键
	void BtnClick(GameObject goObj)
	{
		switch (goObj.name)
		{
			case "fanghuiB":
				// Closes this whole bag window through the panel manager, not just the current
				// tab.
				GameTools.ClosePanelIDManage(panelId);
				break;
			case "daoju":
				Singleton<PackageModel>.Instance.curBagTabType = BagTabType.item;
				ShowSub(PANEL_ID.MainScene_ItemPanel);
				break;
			case "zhuangbei":
				Singleton<PackageModel>.Instance.curBagTabType = BagTabType.equip;
				ShowSub(PANEL_ID.MainScene_EquipPanel);
				break;
			case "bujian":
				Singleton<PackageModel>.Instance.curBagTabType = BagTabType.fragment;
				ShowSub(PANEL_ID.MainScene_FrgmentPanel);
				break;
			case "tuzhi":
				Singleton<PackageModel>.Instance.curBagTabType = BagTabType.drawPic;
				ShowSub(PANEL_ID.MainScene_DrawPanel);
				break;
			case "strengthen":
				Singleton<PackageModel>.Instance.curBagTabType = BagTabType.qianghuashi;
				ShowSub(PANEL_ID.MainScene_StrongFossilPanel);
				break;
		}
		
		FreshTabButton();
	}
	
	//刷新选项按钮
	void FreshTabButton()
	{
		// btns[0] is left unstyled, and button i maps to tab value i - 1. The buttons after index
		// 0 must therefore be in the same order as the BagTabType values; for example, the tab
		// whose value is 2 highlights btns[3].
		for (int i = 1; i < basePanel.btns.Length; i++)
		{
			GameObject item = basePanel.btns[i];
			
			if (i - 1 == (int)Singleton<PackageModel>.Instance.curBagTabType)
			{
				TransformHelper.FindChild<UILabel>(item.transform.parent, "Label").color = Color.black;
				// The selected tab gets a black label and an opaque sprite. The others get white
				// labels and a sprite at alpha 0.01, faded rather than deactivated.
				item.GetComponent<UISprite>().alpha = 1;
			}
			else
			{
				TransformHelper.FindChild<UILabel>(item.transform.parent, "Label").color = Color.white;
				item.GetComponent<UISprite>().alpha = 0.01f;
			}
		}
	}
	
	//更新红点
	public void UpdateRuby()
	{
		// view 0 follows GetRubyByBagHasItem and view 1 follows GetRubyByBagHasFrament, both
		// re-evaluated on each bag change message.
		basePanel.view[0].SetActive(GameTools.GetRubyByBagHasItem());
		basePanel.view[1].SetActive(GameTools.GetRubyByBagHasFrament());
	}
}
