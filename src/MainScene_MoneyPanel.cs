/*
 * Top currency bar that shows the role's energy, gold, diamonds and other currencies from
 * RoleModel. It runs a countdown label while energy is below the limit shown for the role's level,
 * marks the active shop tab through selectMgr, and toasts the results of gold and energy
 * purchases. Shop panels drive it by broadcasting tab-switch and close signals, and RoleModel's
 * updateSignal plus a per-frame energy poll keep the labels current. Show is hooked to main-scene
 * start in Init and unhooked in Release, while the other listeners are added and removed as a pair
 * in OnAddListener and OnRemoveListener.
 */
using System.IO;
using com.torlebex.xxjn.proto;
using DG.Tweening;
using UnityEngine;

public class MainScene_MoneyPanel : PanelUnit {
	public GameObject RmbBtn;
	public GameObject GoldBtn;
	public GameObject TilBtn;

	public GameObject buyGoldTip;

	public selectManager selectMgr;
	public UILabel labEnergy;
	public TimeWarch timeWarch;
	/// <summary>
	/// Last energy value seen by OnUpdate; a difference from RoleModel triggers a timer recompute.
	/// </summary>
	private int energyNums = 0;

	public override	void Init() {
		Messenger.AddListener(NotiConst.gameState_mainSceneStart.ToString(), Show);
	}

	public override void InitWidget() {
		foreach (var btn in basePanel.btns) {
			UIEventListener.Get(btn).onClick += BtnClick;
		}
		selectMgr = basePanel.view[0].GetComponent<selectManager>();
		labEnergy = basePanel.label[6];
		// label[6] is the countdown, kept hidden until EnergyTimer finds a shortfall;
		// OnRoleModelUpdate leaves this slot out.
		labEnergy.gameObject.SetActive(false);
		timeWarch = labEnergy.GetComponent<TimeWarch>();

		// Reset so the next OnUpdate compares against 0 and recomputes the timer whenever energy
		// is nonzero.
		energyNums = 0;
	}

	public override void OnUpdate() {
		base.OnUpdate();
		// Polled every frame, but EnergyTimer runs only when energy changes, so an unchanged value
		// does not restart the countdown.
		if (energyNums != Singleton<RoleModel>.Instance.energy) {
			energyNums = Singleton<RoleModel>.Instance.energy;
			EnergyTimer();
		}
	}

	private void EnergyTimer() {
		// Shortfall below the shown limit for the role's level; zero or negative hides the
		// countdown.
		int delt = Formula.GetCurShowEnergyLimit(Singleton<RoleModel>.Instance.level) - Singleton<RoleModel>.Instance.energy;
		if (delt > 0) {
			labEnergy.gameObject.SetActive(true);

			CfgConstVo cvo1 = StaticDataPool.configConstPool.GetCfgConstVo(23);
			CfgConstVo cvo2 = StaticDataPool.configConstPool.GetCfgConstVo(24);
			// Seconds from config constants 24 and 23, truncated to int; e.g. delt 5, cvo2.value
			// 2, cvo1.value 6 gives 5/2*6*60 = 900. The float cast keeps 5/2 from truncating to 2.
			int spaceTime = (int)(delt / (float)cvo2.value * cvo1.value * 60f);

			// TimeEnd does nothing, so after expiry the label is recomputed only on the next
			// energy or role update.
			timeWarch.SetIntervalTime(spaceTime,TimeEnd, GameTools.GetErrCodeText(8155), "", false,false);
		} else {
			labEnergy.gameObject.SetActive(false);
		}
	}
	private void TimeEnd() {
	}

	/// <summary>
	/// Re-syncs on every enable: clears the tab marker, redraws all labels (which also restarts the
	/// timer) and refreshes the exchange indicator.
	/// </summary>
	public override void OnEnable() {
		selectMgr.SetStar(0);
		OnRoleModelUpdate(Singleton<RoleModel>.Instance);
		EnergyChangeRuby();
	}
	protected override void OnAddListener() {
		Singleton<RoleModel>.Instance.updateSignal += OnRoleModelUpdate;
		Messenger.AddListener<int>(NotiConst.uiLogic_trigger_ShopTabSwitch_Signal.ToString(), On_uiLogic_trigger_ShopTabSwitch_Signal);
		Messenger.AddListener(NotiConst.uiLogic_trigger_ShopPanelClose_Signal.ToString(), On_uiLogic_trigger_ShopPanelClose_Signal);
		Messenger.AddListener<int>(NotiConst.gameModel_BuyEnergy.ToString(), buyEnergyResult);
		// Event 2016 from GameMain's evt delivers a raw byte[] that buyGoldResult decodes.
		GameMain.Instance.evt.AddListener(2016, buyGoldResult);                       //买金币
		Messenger.AddListener(NotiConst.gameModel_energy_change_ruby_signal.ToString(),EnergyChangeRuby);//体力兑换钻石
	}

	/// <summary>
	/// selectMgr marks the tab first; tabs 1 and 2 then hide btns[3] and btns[4] when the role
	/// level is below config constant 12 or 2. The handler only deactivates them. Any id outside 0
	/// to 5 logs an error.
	/// </summary>
	public void On_uiLogic_trigger_ShopTabSwitch_Signal(int panelid) {
		selectMgr.SetStar(panelid);

		switch (panelid) {
		case 0:


			break;
		case 1:
			CfgConstVo cvo = StaticDataPool.configConstPool.GetCfgConstVo(12);
			if (DataPool.Instance.roleInfo.level < cvo.value) {
				basePanel.btns[3].SetActive(false);
			}
			break;

		case 2:
			CfgConstVo cvo1 = StaticDataPool.configConstPool.GetCfgConstVo(2);
			if (DataPool.Instance.roleInfo.level < cvo1.value) {
				basePanel.btns[4].SetActive(false);
			}
			

			break;



		case 3:


			break;
		case 4:


			break;
		case 5:


			break;
		default:
			UnityEngine.Debug.LogError("钱界面id出现问题");
			break;
		}
	}
	public void On_uiLogic_trigger_ShopPanelClose_Signal() {
		selectMgr.SetStar(0);
	}

	protected override void OnRemoveListener() {
		Singleton<RoleModel>.Instance.updateSignal -= OnRoleModelUpdate;
		Messenger.RemoveListener<int>(NotiConst.uiLogic_trigger_ShopTabSwitch_Signal.ToString(), On_uiLogic_trigger_ShopTabSwitch_Signal);
		Messenger.RemoveListener(NotiConst.uiLogic_trigger_ShopPanelClose_Signal.ToString(), On_uiLogic_trigger_ShopPanelClose_Signal);
		Messenger.RemoveListener<int>(NotiConst.gameModel_BuyEnergy.ToString(), buyEnergyResult);
		GameMain.Instance.evt.RemoveListener(2016, buyGoldResult);
		Messenger.RemoveListener(NotiConst.gameModel_energy_change_ruby_signal.ToString(), EnergyChangeRuby);	
	}
	/// <summary>
	/// Indicator normal_sprite[0] shows when DataPool's role energy is below 12 and the bag holds
	/// item 12501, 12502 or 12503 with a positive count; the loop stops at the first match.
	/// </summary>
	public void EnergyChangeRuby(){
		bool haveItems=false;
		foreach(CacheItem item in DataPool.Instance.itemsDic.Values){
			if((item.itemId==12503||item.itemId==12502||item.itemId==12501)&&item.num>0){
				haveItems=true;
				break;
			}
		}
		basePanel.normal_sprite [0].gameObject.SetActive (DataPool.Instance.roleInfo.energy<12 && haveItems);
	}

	public override void Release() {
		Messenger.RemoveListener(NotiConst.gameState_mainSceneStart.ToString(), Show);
	}

	/// <summary>
	/// Buttons are dispatched by GameObject name; "morraStore" and "guildStore" match but do
	/// nothing.
	/// </summary>
	void BtnClick(GameObject goObj) {
		switch (goObj.name) {
		case "goumaiEnergy":
			GameTools.BuyEnergy();
			break;
		case "goumaiMony":
			GameTools.BuyGold(null);
			break;
		case "goumaiDiamond":
			GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_VIPPanel);
			break;
		case "jingjibigoto":
			GameTools.OpenPanelID(PANEL_ID.EventChallengPanel1);
			break;
		case "yuanzhengbigoto":
			GameTools.OpenPanelID(PANEL_ID.TowerInitShowPanel);
			break;
		case "nimuhejingoto":
			GameTools.OpenPanelIDManage(PANEL_ID.MainScene_BagPanel);
			break;
		case "morraStore":
			break;
		case "guildStore":
			break;
		}
	}

	/// <summary>
	/// Fills labels 0 to 5, 7 and 8 from the model; label 0 uses text template 8164 with current
	/// energy and the level's limit.
	/// </summary>
	public void OnRoleModelUpdate(RoleModel roleModel) {
		basePanel.label[0].text = GameTools.GetErrCodeText(8164, roleModel.energy.ToString(), Formula.GetCurShowEnergyLimit(roleModel.level).ToString());
		basePanel.label[1].text = roleModel.gold.ToString();
		basePanel.label[2].text = roleModel.diamond.ToString();
		basePanel.label[3].text = roleModel.arenaScore.ToString();
		basePanel.label[4].text = roleModel.jade.ToString();
		basePanel.label[5].text = roleModel.gundamMetal.ToString();
		basePanel.label[7].text = roleModel.fist_money.ToString();
		basePanel.label[8].text = roleModel.union_money.ToString();

		// Recomputes the countdown because energy or level may have changed.
		EnergyTimer();
	}

	public void buyGoldResult(object arg) {
		byte[] buffer = (byte[])arg;
		MemoryStream memSream = new MemoryStream(buffer);
		// protobuf-net reads the whole buffer as one BuyGoldResponse.
		BuyGoldResponse response = ProtoBuf.Serializer.Deserialize<BuyGoldResponse>(memSream);

		// When the confirm tip exists, its text is refreshed with remaining purchases, VIP
		// gold_buy_num minus goldBuyNum (e.g. 10 − 3 = 7), the diamond cost DataPool computes for
		// that count, and config constant 13.
		if (buyGoldTip != null) {
			int buyGold_num = Singleton<RoleModel>.Instance.goldBuyNum;
			int num = StaticDataPool.configVipPool.GetConfigVipVo(Singleton<RoleModel>.Instance.vipLv).gold_buy_num;
			int num2 = num - buyGold_num;
			int usedDiamond = DataPool.DiamondUse_OnBuyGold(num2);
			CfgConstVo cstvo = StaticDataPool.configConstPool.GetCfgConstVo(13);
            
			string txtDesc = GameTools.GetErrCodeText(2012);
			txtDesc = GameTools.GetReplaceStriing(txtDesc, usedDiamond.ToString(), cstvo.value.ToString(), num2.ToString(), num.ToString());
			buyGoldTip.GetComponent<ConfirmPanel>().setTxtDesc(txtDesc);
		}

		// With multi above 1 the tip shows the total and the multiplier, e.g. num 1000 and multi 2
		// give "2000" and "2"; otherwise it shows just num.
		if (response.multi > 1) {
			string str = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2016), (response.num * response.multi).ToString(), response.multi.ToString());
			Singleton<SceneMgr>.Instance.CreateTip(str, 0f, true);
		} else {
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2015), response.num.ToString()));
		}
	}

	public void buyEnergyResult(int num) {
		// Refreshes the same gold-purchase tip text as buyGoldResult, then toasts the energy
		// amount.
		if (buyGoldTip != null) {
			int buyGold_num = Singleton<RoleModel>.Instance.goldBuyNum;
			int vipLevNum = StaticDataPool.configVipPool.GetConfigVipVo(Singleton<RoleModel>.Instance.vipLv).gold_buy_num;
			int leftNum = vipLevNum - buyGold_num;
			int usedDiamond = DataPool.DiamondUse_OnBuyGold(leftNum);

			CfgConstVo cstvo = StaticDataPool.configConstPool.GetCfgConstVo(13);
			string txtDesc = GameTools.GetErrCodeText(2012);
			txtDesc = GameTools.GetReplaceStriing(txtDesc, usedDiamond.ToString(), cstvo.value.ToString(), leftNum.ToString(), vipLevNum.ToString());
			buyGoldTip.GetComponent<ConfirmPanel>().setTxtDesc(txtDesc);
		}

		Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2017), num.ToString()));
	}
}
