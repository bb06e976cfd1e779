/*
 * Mall container with a row of tab buttons, each mapped by index to a PANEL_ID in tab_list.
 * Clicking a tab's btnbg child sets default_panelId from the parent button's name and calls
 * ShowSub, which redirects to ChargeActivityPanel with a notice when the chosen time-limited
 * activity has expired, opens the panel and redraws the tabs. ShowTab hides tabs 1, 3 and 4 once
 * their account expiry time is not after server time, and styles the selected tab.
 */
using System.Collections.Generic;
using UnityEngine;

public class MallPanel : GroupListPanel {
    /// <summary>
    /// Entry i belongs to basePanel.btns[i]; ShowTab indexes this list by button index, so the
    /// button array must not be longer than its seven entries.
    /// </summary>
    List<PANEL_ID> tab_list = new List<PANEL_ID> { PANEL_ID.ChargeActivityPanel ,PANEL_ID.UpgradeGiftActivityPanel ,PANEL_ID.ChargeAct_Week_Month_card, PANEL_ID.DiamondDialPanel, PANEL_ID.ActivityPanel2,
                                                    PANEL_ID.MainScene_VIPPanel,PANEL_ID.MainScene_ShopPanel};        /*只是用来点击之后把按钮变白*/

	public override void InitWidget() {
        for (int i = 0; i < basePanel.btns.Length; i++) {
            GameObject btn_tab = TransformHelper.FindChild(basePanel.btns[i].transform, "btnbg");
            // Clearing onClick before adding keeps repeated InitWidget calls from stacking
            // handlers; the back button below does the same.
            UIEventListener.Get(btn_tab).onClick = null;
            UIEventListener.Get(btn_tab).onClick += BtnClick;
        }

        UIEventListener.Get(TransformHelper.FindChild(mRoot.transform, "fanghuiB")).onClick = null;
        UIEventListener.Get(TransformHelper.FindChild(mRoot.transform, "fanghuiB")).onClick += delegate { GameTools.ClosePanelIDManage(panelId); };

        ShowTab();
        basePanel.btns[1].transform.GetChild(2).gameObject.SetActive(true);
	}

	public override void Init() {
        default_panelId = PANEL_ID.ChargeActivityPanel;
	}

    /// <summary>
    /// The next open starts on ChargeActivityPanel, and the close signal lets the money bar reset
    /// its tab marker.
    /// </summary>
    public override void OnDisable() {
        base.OnDisable();
        default_panelId = PANEL_ID.ChargeActivityPanel;
        Messenger.Broadcast(NotiConst.uiLogic_trigger_ShopPanelClose_Signal.ToString());
    }

    void ShowTab() {
        for (int i = 0; i < basePanel.btns.Length; i++) {
            GameObject btn = basePanel.btns[i];
            switch (i) {
                case 1:
                    // An expiry at or before server time hides the tab; e.g. expiry 1000 with
                    // server time 1000 hides it, while server time 999 shows it.
                    if (DataPool.Instance.acountInfo.is_upgrade_gift <= DataPool.Instance.GetServerTime()) {
                        btn.SetActive(false);
                    } else { btn.SetActive(true); }
                    break;
                case 3:
                    if (DataPool.Instance.acountInfo.is_diamond_dial <= DataPool.Instance.GetServerTime()) {
                        btn.SetActive(false);
                    } else { btn.SetActive(true); }
                    break;
                case 4:
                    if (DataPool.Instance.acountInfo.is_time_exchange <= DataPool.Instance.GetServerTime()) {
                        btn.SetActive(false);
                    } else { btn.SetActive(true); }
                    break;
                default: break;
            }

            // The selected tab gets full alpha, black text and a disabled collider so it cannot be
            // clicked again; the rest are faded to 0.1, white and clickable.
            if(tab_list[i]==default_panelId){
                TransformHelper.FindChild<UISprite>(btn.transform, "btnbg").alpha = 1f;
                TransformHelper.FindChild<BoxCollider>(btn.transform, "btnbg").enabled = false;
                TransformHelper.FindChild<UILabel>(btn.transform, "tab_name").color=Color.black;
            }
            else{
                TransformHelper.FindChild<UISprite>(btn.transform, "btnbg").alpha = 0.1f;
                TransformHelper.FindChild<BoxCollider>(btn.transform, "btnbg").enabled = true;
                TransformHelper.FindChild<UILabel>(btn.transform, "tab_name").color=Color.white;
            }
        }

        // Re-sorts the tab grid because tabs may have been shown or hidden above.
        TransformHelper.FindChild<ActivateSort>(basePanel.transform, "topBG/Grid").RefreshSort();
    }

    public override void ShowSub(PANEL_ID newPanaleId) {
        // Tests default_panelId, which BtnClick sets to the same value it passes in. A live
        // diamond dial also sends a request through GGameMsgProcess; expired choices fall back to
        // ChargeActivityPanel with a notice while default_panelId keeps the chosen id.
        if (default_panelId == PANEL_ID.DiamondDialPanel) {
            if (DataPool.Instance.acountInfo.is_diamond_dial <= DataPool.Instance.GetServerTime()) {
                newPanaleId = PANEL_ID.ChargeActivityPanel;
                Singleton<SceneMgr>.Instance.CreateConfirmPanel(LanguageMgr.Get("diamondDialOverdue"));
            } else {
                Core.GGameMsgProcess.GetInstance().SendDiamondDialMessage();
            }
        } else if (default_panelId == PANEL_ID.UpgradeGiftActivityPanel) {
            if (DataPool.Instance.acountInfo.is_upgrade_gift <= DataPool.Instance.GetServerTime()) {
                newPanaleId = PANEL_ID.ChargeActivityPanel;
                Singleton<SceneMgr>.Instance.CreateConfirmPanel(LanguageMgr.Get("upgradeStageGiftOverdue"));
            }
        } else if (default_panelId == PANEL_ID.ActivityPanel2) {
            if (DataPool.Instance.acountInfo.is_time_exchange <= DataPool.Instance.GetServerTime()) {
                newPanaleId = PANEL_ID.ChargeActivityPanel;
                Singleton<SceneMgr>.Instance.CreateConfirmPanel(LanguageMgr.Get("limitTimeConverOverdue"));
            }
        }
        base.ShowSub(newPanaleId);
        ShowTab();
    }

	void BtnClick(GameObject goObj) {
		// Matches the parent's name because the listener sits on the btnbg child; an unknown name
		// leaves default_panelId unchanged and re-shows the current tab.
		switch (goObj.transform.parent.name) {
		case "recommendBtn":            //推荐
			default_panelId = PANEL_ID.ChargeActivityPanel;
			break;
		case "advanceBtn":            //超值进阶
			default_panelId = PANEL_ID.UpgradeGiftActivityPanel;
			break;
		case "comboCardsBtn":     //超值月卡
			default_panelId = PANEL_ID.ChargeAct_Week_Month_card;
			break;
        case "wheelBtn":              //钻石转盘
            default_panelId = PANEL_ID.DiamondDialPanel;
			break;
		case "exchangeBtn":          //限时兑换
			default_panelId = PANEL_ID.ActivityPanel2;
			break;
        case "rechargeBtn":          //充值
            default_panelId = PANEL_ID.MainScene_VIPPanel;
			break;
        case "shopBtn":            //商城
            default_panelId = PANEL_ID.MainScene_ShopPanel;
			break;
		}
		ShowSub(default_panelId);	
	}
}
