/*
 * Shop container that switches between six shop sub-panels. Tab buttons, matched by GameObject
 * name, call ShowSub, which switches the sub-panel through the base class, highlights the matching
 * tab in switchTab and broadcasts a tab index from 0 to 5 that MainScene_MoneyPanel uses to mark
 * its selector. Closing resets the default to MainScene_BlackShopPanel and broadcasts the close
 * signal.
 */
using UnityEngine;

public class MainScene_ShopPanel : GroupListPanel {
    public PanelUnit curSubPanel = null;

	public UnityEngine.GameObject fanghuiB;
	public UnityEngine.GameObject anahaimu;
	public UnityEngine.GameObject jingjiduihuan;
	public UnityEngine.GameObject yuanzhengduihuan;
    

    public SwitchTab switchTab;

	public override void Init() {
		default_panelId = PANEL_ID.MainScene_BlackShopPanel;
	}

	public override void Release() { }

    /// <summary>
    /// Resetting default_panelId makes the next open start on MainScene_BlackShopPanel; the
    /// broadcast lets the money bar clear its tab marker.
    /// </summary>
    public override void OnDisable() {
        base.OnDisable();
        default_panelId = PANEL_ID.MainScene_BlackShopPanel;
        Messenger.Broadcast(NotiConst.uiLogic_trigger_ShopPanelClose_Signal.ToString());
    }

	public override void InitWidget() {
        switchTab = basePanel.view[0].GetComponent<SwitchTab>();
		foreach (var btn in basePanel.btns) {
			UIEventListener.Get(btn.gameObject).onClick += BtnClick;
		}
	}

    public override void ShowSub(PANEL_ID newPanaleId) {
        // The base class switches the sub-panel before the index broadcast and tab highlight
        // below.
        base.ShowSub(newPanaleId);
		switch (newPanaleId) {
		case PANEL_ID.MainScene_BlackShopPanel:
                // These indices must match the cases in MainScene_MoneyPanel's tab-switch handler,
                // where 1 and 2 apply level gates.
                Messenger.Broadcast<int>(NotiConst.uiLogic_trigger_ShopTabSwitch_Signal.ToString(), 0);
                switchTab.ChoseOneTab ("anahaimu");
			break;

		case PANEL_ID.MainScene_AreanShopPanel:
                Messenger.Broadcast<int>(NotiConst.uiLogic_trigger_ShopTabSwitch_Signal.ToString(), 1);
                switchTab.ChoseOneTab ("jingjiduihuan");
			break;

		case PANEL_ID.MainScene_TowerShopPanel:
                Messenger.Broadcast<int>(NotiConst.uiLogic_trigger_ShopTabSwitch_Signal.ToString(), 2);
                switchTab.ChoseOneTab ("yuanzhengduihuan");
			break;
		case PANEL_ID.MainScene_HuoXingShopPanel:
				Messenger.Broadcast<int>(NotiConst.uiLogic_trigger_ShopTabSwitch_Signal.ToString(), 3);
				switchTab.ChoseOneTab ("huoxingkeji");
			break;
		case PANEL_ID.MainScene_MorraShopPanel:
				Messenger.Broadcast<int>(NotiConst.uiLogic_trigger_ShopTabSwitch_Signal.ToString(), 4);
				switchTab.ChoseOneTab ("morraStore");
				break;

		case PANEL_ID.MainScene_GuildShopPanel:
				Messenger.Broadcast<int>(NotiConst.uiLogic_trigger_ShopTabSwitch_Signal.ToString(), 5);
                // ChoseOneTab takes the button name, the same names BtnClick dispatches on.
                switchTab.ChoseOneTab ("GuildStore");
			break;
		default:
			Debug.LogError(" this ?!" + default_panelId);
			break;

		}
	}

	void BtnClick(GameObject goObj) {
		switch (goObj.name) {
		case "fanghuiB":
			// Closes this whole container through the panel manager rather than a single
			// sub-panel.
			GameTools.ClosePanelIDManage(panelId);
			break;
		case "anahaimu":
			ShowSub(PANEL_ID.MainScene_BlackShopPanel);
			break;
		case "jingjiduihuan":
			ShowSub(PANEL_ID.MainScene_AreanShopPanel);
			break;
		case "yuanzhengduihuan":
			ShowSub(PANEL_ID.MainScene_TowerShopPanel);
			break;
		case "huoxingkeji":
			ShowSub(PANEL_ID.MainScene_HuoXingShopPanel);
			break;
		case "morraStore":
			ShowSub(PANEL_ID.MainScene_MorraShopPanel);
			break;
		case "GuildStore":
			ShowSub(PANEL_ID.MainScene_GuildShopPanel);
			break;
		}
	}
}
