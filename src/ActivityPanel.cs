/*
 * Hosts an activity hub: a tab group whose visible tabs follow the activity manager's state list,
 * and one child panel at a time opened for the selected tab. Start requests all activity packs and
 * refreshes a red-dot marker. SetActivityPanelViewBtn shows the enabled tabs and selects the first
 * visible one. ChangeIndex closes the current child before opening the next, and BtnClick,
 * ClosePanel and OnDestroy close the child before the hub. The panel field holds the child that is
 * currently open.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ActivityPanel : MonoBehaviour
{
	public SelectGroup group;
	public GameObject btnClose;
	public SelectBtn[] btns;
	private PanelUnit panel;
	/// <summary>
	/// Reference to the activity manager's state list, with one flag for each tab position.
	/// </summary>
	private List<bool> list = new List<bool>();
	private GameObject zhuanpanbg;
	/// <summary>
	/// Element 1 is switched on or off by UpdateRuby from the ACT_COST_GIFT red-dot state.
	/// </summary>
	public GameObject[] budy;
	
	private void Awake()
	{
		UIEventListener.Get(this.btnClose).onClick = new Action<GameObject>(this.BtnClick);
		GameMain.Instance.evt.AddListener(NotiConst.CLOSEPANEL, new Action<object>(this.ClosePanel));
		this.zhuanpanbg = TransformHelper.FindChild(base.transform, "zhuanpanbg");
	}
	
	private void Start()
	{
		Core.GGameMsgProcess.GetInstance().SendGetAllActivityPack();
		this.UpdateRuby(null);
	}
	
	/// <summary>
	/// Subscribing in OnEnable and unsubscribing in OnDisable means a disabled hub gets no red-dot
	/// updates.
	/// </summary>
	private void OnEnable()
	{
		Singleton<DataPool>.Instance.updataReddot += this.UpdateRuby;
	}
	
	private void OnDisable()
	{
		Singleton<DataPool>.Instance.updataReddot -= this.UpdateRuby;
	}
	
	private void UpdateRuby(object obj)
	{
		if (this.budy[1] != null)
			this.budy[1].SetActive(GameTools.GetRubyView(RubyType.ACT_COST_GIFT));
	}
	
	/// <summary>
	/// Hides every tab, then shows tabs from index 2 upward according to the flags, so tabs 0 and 1
	/// stay hidden. The first visible tab i is selected with id i + 1; for example, tab 4 gives id
	/// 5, which opens timed buying. If no tab is visible, the loop ends at Length, the hub closes
	/// and a tip is shown.
	/// </summary>
	public void SetActivityPanelViewBtn()
	{
		if (this.group.selects != null)
		{
			int i;
			for (i = 0; i < this.group.selects.Length; i++)
			{
				this.group.selects[i].gameObject.SetActive(false);
			}
			this.list = Singleton<DataPool>.Instance.mActiveManager.actStateList;
			for (i = 2; i < this.list.Count; i++)
			{
				this.group.selects[i].gameObject.SetActive(this.list[i]);
			}
			for (i = 2; i < this.group.selects.Length; i++)
			{
				if (this.group.selects[i].gameObject.activeSelf)
				{
					// The callback is attached only when a visible tab is found.
					this.group.SetIndex(i + 1);
					this.group.callBack = new Action<int>(this.ChangeIndex);
					this.ChangeIndex(i + 1);
					break;
				}
			}
			if (i == this.group.selects.Length)
			{
				this.BtnClick(null);
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(95), 0f, false);
			}
		}
		// The grid is repositioned after visibility changes, even when selects is null.
		UIGrid component = this.group.GetComponent<UIGrid>();
		if (component != null)
		{
			component.repositionNow = true;
		}
	}
	
	private void ClosePanel(object obj)
	{
		if (this.panel != null)
		{
			GameTools.ClosePanelIDManage(this.panel.panelId);
			this.panel = null;
		}
		GameTools.ClosePanelIDManage(PANEL_ID.ActivityPanel);
	}
	
	/// <summary>
	/// Closes the previous child first so only one child is open. Ids 1 and 2 only hide tabs 0 and
	/// 1, and id 20 only shows the wheel background. Panels that take a time range read it from
	/// btns[id + 1]; for example, id 6 reads btns[7].
	/// </summary>
	private void ChangeIndex(int id)
	{
		if (this.panel != null)
		{
			GameTools.ClosePanelIDManage(this.panel.panelId);
		}
		PANEL_ID pANEL_ID = PANEL_ID.Activity_LimitedTime_Exchange;
		int index = id + 1;
		this.zhuanpanbg.SetActive(id == 20);
		switch (id)
		{
		case 1:
			this.group.selects[0].gameObject.SetActive(false);
			break;
		case 2:
			this.group.selects[1].gameObject.SetActive(false);
			break;
		case 3:
			pANEL_ID = PANEL_ID.Activity_DoublePanel;
			this.panel = GameTools.OpenPanelIDManage(pANEL_ID, null);
			break;
		case 4:
			pANEL_ID = PANEL_ID.Activity_LimitedTime_Exchange;
			this.panel = GameTools.OpenPanelIDManage(pANEL_ID, null);
			Core.GGameMsgProcess.GetInstance().SendTimeExchangeMessage();
			break;
		case 5:
			pANEL_ID = PANEL_ID.Activity_LimitedTime_Buying;
			this.panel = GameTools.OpenPanelIDManage(pANEL_ID, null);
			Core.GGameMsgProcess.GetInstance().SendTimeBuyMessage();
			break;
		case 6:
			pANEL_ID = PANEL_ID.Activity_LimitedTime_GroupBuying;
			this.panel = GameTools.OpenPanelIDManage(pANEL_ID, null);
			// These panels take their time range from the tab button, while the others request
			// their data from the server after opening.
			this.panel.mRoot.GetComponent<LimitedTimeGroupBuyPanel>().SetStartTime(this.btns[index].startAt, this.btns[index].endAt);
			break;
		case 7:
			pANEL_ID = PANEL_ID.Activity_BuyOneFreeOne;
			this.panel = GameTools.OpenPanelIDManage(pANEL_ID, null);
			this.panel.mRoot.GetComponent<ActBuyWithOnePanel>().SetStartTime(this.btns[index].startAt, this.btns[index].endAt);
			break;
		case 8:
			pANEL_ID = PANEL_ID.Activity_Recharge_To_Send_Gifts_1;
			this.panel = GameTools.OpenPanelIDManage(pANEL_ID, null);
			Core.GGameMsgProcess.GetInstance().SendRechargeGiftMessage();
			break;
		case 9:
			pANEL_ID = PANEL_ID.Activity_Recharge_To_Send_Gifts_2;
			this.panel = GameTools.OpenPanelIDManage(pANEL_ID, null);
			Core.GGameMsgProcess.GetInstance().SendExpenseGiftMessage();
			break;
		case 10:
			pANEL_ID = PANEL_ID.Activity_Recharge_To_Send_Gifts_3;
			this.panel = GameTools.OpenPanelIDManage(pANEL_ID, null);
			this.panel.mRoot.GetComponent<ActRechargeMorePanel>().SetStartTime(this.btns[index].startAt, this.btns[index].endAt);
			break;
		case 11:
			pANEL_ID = PANEL_ID.Activity_Fund;
			this.panel = GameTools.OpenPanelIDManage(pANEL_ID, null);
			this.panel.mRoot.GetComponent<ActFundBackPanel>().SetStartTime(this.btns[index].startAt, this.btns[index].endAt);
			break;
		case 12:
			pANEL_ID = PANEL_ID.Activity_QiRi;
			this.panel = GameTools.OpenPanelIDManage(pANEL_ID, null);
			this.panel.mRoot.GetComponent<ActQiRiGiftPanel>().SetStartTime(this.btns[index].startAt, this.btns[index].endAt);
			break;
		case 13:
			pANEL_ID = PANEL_ID.Activity_UpLevel;
			this.panel = GameTools.OpenPanelIDManage(pANEL_ID, null);
			this.panel.mRoot.GetComponent<ActUpLevelPanel>().SetStartTime(this.btns[index].startAt, this.btns[index].endAt);
			break;
		case 14:
			pANEL_ID = PANEL_ID.Activity_Limit_Arena;
			this.panel = GameTools.OpenPanelIDManage(pANEL_ID, null);
			Core.GGameMsgProcess.GetInstance().SendActLimitArenaMessage();
			break;
		case 15:
			pANEL_ID = PANEL_ID.Activity_Build_Gold;
			this.panel = GameTools.OpenPanelIDManage(pANEL_ID, null);
			// Four build activities each open their own panel, and each sends the same build
			// message with a different number.
			Core.GGameMsgProcess.GetInstance().SendActBuildMessage(55);
			break;
		case 16:
			pANEL_ID = PANEL_ID.Activity_Build_Diamond_Soul;
			this.panel = GameTools.OpenPanelIDManage(pANEL_ID, null);
			Core.GGameMsgProcess.GetInstance().SendActBuildMessage(56);
			break;
		case 17:
			pANEL_ID = PANEL_ID.Activity_Build_Diamond_Equip;
			this.panel = GameTools.OpenPanelIDManage(pANEL_ID, null);
			Core.GGameMsgProcess.GetInstance().SendActBuildMessage(57);
			break;
		case 18:
			pANEL_ID = PANEL_ID.Activity_Build_Rate_Soul;
			this.panel = GameTools.OpenPanelIDManage(pANEL_ID, null);
			Core.GGameMsgProcess.GetInstance().SendActBuildMessage(58);
			break;
		case 19:
			pANEL_ID = PANEL_ID.Activity_Exclusive_Exchange;
			this.panel = GameTools.OpenPanelIDManage(pANEL_ID, null);
			Core.GGameMsgProcess.GetInstance().SendActExclusiveExchangeMessage();
			break;
		case 20:
			break;
		default:
			return;
		}
	}
	
	/// <summary>
	/// Closes the child first and then the hub; ClosePanel does the same when the CLOSEPANEL event
	/// arrives.
	/// </summary>
	private void BtnClick(GameObject goObj)
	{
		if (this.panel != null)
		{
			GameTools.ClosePanelIDManage(this.panel.panelId);
			this.panel = null;
		}
		GameTools.ClosePanelIDManage(PANEL_ID.ActivityPanel);
	}
	
	/// <summary>
	/// Closes a child that is still open when the hub is destroyed by other means, then removes the
	/// CLOSEPANEL listener.
	/// </summary>
	private void OnDestroy()
	{
		if (this.panel != null)
		{
			GameTools.ClosePanelIDManage(this.panel.panelId);
			this.panel = null;
		}
		GameMain.Instance.evt.RemoveListener(NotiConst.CLOSEPANEL, new Action<object>(this.ClosePanel));
	}
}
