/*
 * Displays the VIP privilege panel. On enable, it spawns one draggable item per VIP description
 * entry and centres on the player's VIP level. Whenever centring lands on an item, that item's
 * vipid becomes curVipId, and the change handler refreshes the VIP label, prices, reward items and
 * buy button. The arrow buttons step the centring, and the buy button sends a BuyVipStorePacket. A
 * response on event 2121 marks the current id as bought.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class VipSubPanel : MonoBehaviour {
	public UILabel vip_content;
	public UILabel vip_gift_old_price;
	public UILabel vip_gift_price;

	public SetButtonAtate button_state;
	public UIGrid privalge_list;
	public UICenterOnChild center_onchild;
	public UIGrid item_list;
	public GameObject preBtn;
	public GameObject nextBtn;
    public GameObject item;

    public List<VipPrevilegeItem> shipGrids = new List<VipPrevilegeItem>();

    public int roleVipLevel {
		get { return Singleton<RoleModel>.Instance.vipLv; }
	}
	int _curVipId = -1;

    public Action<int, int> curVipIdChangeSignal;

    /// <summary>
    /// Setting the same value fires nothing. Because _curVipId starts at -1, the first real id
    /// always triggers the refresh.
    /// </summary>
    public int curVipId {
		get { return _curVipId; }
		set {
			var oldValue = _curVipId;
			if (oldValue == value)
				return;
			_curVipId = value;
			if (curVipIdChangeSignal != null)
				curVipIdChangeSignal(oldValue, _curVipId);
		}
	}

	/// <summary>
	/// Looked up on every read from the current curVipId. itemVo chains through it using
	/// vo.vip_gift_id.
	/// </summary>
	public CfgVipVo vo {
		get {
			return StaticDataPool.configVipPool.GetConfigVipVo(curVipId);
		}
	}


	public ConfigItemVo itemVo {
		get {
			return StaticDataPool.configItemPool.GetConfigItemVo(vo.vip_gift_id);
		}
	}

	/// <summary>
	/// The prices stay hidden until the first curVipId change shows them again.
	/// </summary>
	void OnEnable() {
		center_onchild.centerSignal += OnDragCenterStart;
		curVipIdChangeSignal += OncurVipIdChanged;
		GameMain.Instance.evt.AddListener(2121, resp_signIn);
		shipGrids.Clear();
		vip_gift_price.gameObject.SetActive(false);
		vip_gift_old_price.gameObject.SetActive(false);
		InitView();
	}

	void Start() {
		// Click handlers are added once here, unlike the subscriptions that OnEnable and OnDisable
		// pair.
		UIEventListener.Get(preBtn).onClick += OnBtnClick;
		UIEventListener.Get(nextBtn).onClick += OnBtnClick;
		UIEventListener.Get(button_state.gameObject).onClick += OnBtnClick;
	}

	void OnDisable() {
		center_onchild.centerSignal -= OnDragCenterStart;
		curVipIdChangeSignal -= OncurVipIdChanged;
		shipGrids.Clear();
		GameMain.Instance.evt.RemoveListener(2121, resp_signIn);
	}

	/// <summary>
	/// Does nothing when nothing is centred or the centred object has no VipPrevilegeItem.
	/// </summary>
	void OnDragCenterStart() {
		if (center_onchild.mCenteredObject == null) {
			Debug.Log(" this !^^^^^^^^^" );

			return;
		}
		VipPrevilegeItem TmpObj = center_onchild.mCenteredObject.GetComponent<VipPrevilegeItem>();
		if (TmpObj == null)
			return;
		curVipId = TmpObj.vipid;
	}

	public void OnBtnClick(GameObject btn) {
		// Dispatches on the clicked GameObject's name.
		switch (btn.name) {
		case "zuojiantou":
			center_onchild.SwitchOffset(-1);
			break;
		case "youjiantou":
			center_onchild.SwitchOffset(1);
			break;
		case "goumaiB":
			// With enough diamonds, the packet is sent at once and a tip is shown. Otherwise a
			// confirm panel opens, and the same packet is sent only from its callback.
			if (Singleton<DataPool>.Instance.roleInfo.diamond >= vo.vip_gift_price) {
				BuyVipStorePacket TmpPkt = new BuyVipStorePacket();
				TmpPkt.data.vipLv = curVipId;
				GameMain.Instance.Send(TmpPkt);
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3073));
			} else {
				Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8136, vo.vip_gift_price.ToString()), obj =>{
					BuyVipStorePacket TmpPkt = new BuyVipStorePacket();
					TmpPkt.data.vipLv = curVipId;
					GameMain.Instance.Send(TmpPkt);
				});
			}

            break;

		}
	}


	public void InitView() {
        var realInfoList = new ArrayList();
        for (int i = 0; i < StaticDataPool.configVipDescPool._datapool.Count; i++) {
			// Entries with id 0 are skipped. Each kept entry is passed as object[] { id, entry }.
			if (StaticDataPool.configVipDescPool._datapool[i].id == 0) {
				continue;
			}
			realInfoList.Add(new object[] { StaticDataPool.configVipDescPool._datapool[i].id, StaticDataPool.configVipDescPool._datapool[i] });
		}

        int index = 0;
		string prefabPath = UI.DragItem.prePath + "/" + UI.DragItem.vipPanel_desc;
		GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(privalge_list,
			realInfoList, prefabPath, 1.0f, dragItemPanel => {
            // Runs once per spawned item, renaming it by spawn order: 0, 1, 2, and so on.
            var TmpObj = dragItemPanel as VipPrevilegeItem;
            shipGrids.Add(TmpObj);
            TmpObj.transform.name = index + "";
            index++;
        }
        , () => {
				center_onchild.Recenter();
				GameMain.Instance.StartCoroutine(wait());
			}));
	}

	IEnumerator wait() {
		// Waiting one frame lets the spawned items settle before centring. A VIP level of 0
		// centres on VIP 1.
		yield return new WaitForEndOfFrame();
		int id = roleVipLevel;
		if (roleVipLevel == 0) //default
			id = 1;
		Debug.Log(" center_onchild.CenterOn " + id);
		center_onchild.CenterOn(shipGrids.Find(t => { return t.vipid == id; }).transform);
	}

	public void OncurVipIdChanged(int oldValue, int newValue) {
		ReshBtnState();
		vip_content.text = "vip" + newValue;

		vip_gift_price.gameObject.SetActive(true);
		vip_gift_old_price.gameObject.SetActive(true);
		CfgVipVo VipData = StaticDataPool.configVipPool.GetConfigVipVo(newValue);
        vip_gift_old_price.text = VipData.vip_gift_old_price + "";
		vip_gift_price.text = VipData.vip_gift_price + "";

        GameTools.ShowCommonReward(item_list, itemVo.value2, int.MaxValue);
	}

	public void ReshBtnState() 
    {
        // vipGiftBought is comma-separated. For example, "3,5" splits to ["3","5"], so viewing VIP
        // 5 disables the button. Otherwise the button is enabled only when role level >= curVipId;
        // level 4 viewing VIP 5 gives false.
        if (Singleton<DataPool>.Instance.acountInfo.vipGiftBought.Split(',').Contains(curVipId + ""))
        {
            button_state.SetState(false);
        }
        else
        {
            button_state.SetState(roleVipLevel >= curVipId);
        }
    }

	void resp_signIn(object obj) {
        // Appends ",id". An empty string becomes ",3", which still splits to contain "3".
        Singleton<DataPool>.Instance.acountInfo.vipGiftBought += "," + curVipId;
        ReshBtnState();
	}
}
