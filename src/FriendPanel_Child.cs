/*
 * Sub-panels of the friends window. Each list panel derives from BaseFriendPanel: enabling it
 * sends a list request, and the matching response event lands in OnFriend. OnFriend turns the
 * server units into FriendVo entries in paramters and spawns one row prefab per entry into the
 * first grid. Row actions are sent from FriendBar; their responses come back here, remove the
 * handled entry from paramters and respawn the grid. The application and add panels can also chain
 * requests through FriendModel flags, one entry per response, and the add panel opens the search
 * panel through a broadcast.
 */
using System.Collections;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using UnityEngine;


/// <summary>
/// Shared base for the three friend lists. It finds the tip and count labels by name, routes every
/// button to the virtual BtnClick, and calls GetPanelInfo on enable so each subclass can request
/// its data.
/// </summary>
public abstract class BaseFriendPanel : PanelUnit
{
	public UILabel listNumLabel;
	public UILabel tipLabel;

	/// <summary>
	/// The current rows as FriendVo objects. Every OnFriend rebuilds it, and the action responses
	/// edit it in place before passing it to SpawnDragItems to rebuild the grid.
	/// </summary>
	public System.Collections.ArrayList paramters;
	public abstract int type {get;}

	public override void InitWidget()
	{
		foreach (GameObject go in this.basePanel.btns) {
			UIEventListener.Get (go).onClick += this.BtnClick;
		}

		// Labels named Tip and friendNum replace any values already set. tipLabel is used right
		// after the loop, so it must be found here or already assigned.
		foreach (UILabel label in this.basePanel.label) {
			if(label.name == "Tip") {
				tipLabel = label;
			} else if(label.name == "friendNum") {
				listNumLabel = label;
			} else {

			}
		}
		tipLabel.enabled = false;
	}

	public override void OnEnable()
	{
		GetPanelInfo ();
	}

	protected virtual void GetPanelInfo()
	{
	}

	protected virtual void BtnClick(GameObject goObj)
	{
	}

	protected virtual void OnFriend(object obj)
	{
	}

	/// <summary>
	/// Stores the chat target before switching the chat type and opening the chat panel, and closes
	/// the whole friends window.
	/// </summary>
	protected virtual void OnToPrivateChat(ChatRole obj) {
		Singleton<ChatModel>.Instance.privateVo = obj;
		UnitySingleton<ChatCtrl>.Instance.SwitchToChatType(ChatType.CHAT_PRIVATE);
		GameTools.ClosePanelIDManage(PANEL_ID.FriendPanel);
		UnitySingleton<ChatCtrl>.Instance.ShowChatPanel();
	}
}


public class FriendPanel_FriendListPanel : BaseFriendPanel
{
	public GameObject quitBtn;
	public GameObject deleteBtn;
	/// <summary>
	/// A FriendBar fills this right before sending a delete packet, and OnDelFriend puts it into
	/// the confirmation tip.
	/// </summary>
	public string strNameDeleteChildFriendBar = "";


	public override int type {
		get {
			return FriendType.T_FriendListPanel;
		}
	}

	public override void InitWidget()
	{
		base.InitWidget ();

		// The quit and delete buttons must exist under these names, since both are hidden right
		// after.
		foreach (GameObject go in this.basePanel.btns) {
			if(go.name == "quit") {
					quitBtn = go;
			} else if(go.name == "delete") {
					deleteBtn = go;
			} else {

			}
		}
		quitBtn.SetActive (false);
		deleteBtn.SetActive (false);
	}

	protected override void OnAddListener()
	{
		GameMain.Instance.evt.AddListener(NetEvent.FRIEND_GETFRIENDLIST_RESPONSE, OnFriend);
		GameMain.Instance.evt.AddListener(NetEvent.FRIEND_DELFRIEND_RESPONSE, OnDelFriend);
		// Both the friend-list and application panels listen for this private-chat broadcast sent
		// by FriendBar.
		Messenger.AddListener_1<ChatRole> (NotiConst.uiLogic_to_private_chat_panel.ToString (), OnToPrivateChat);

	}

	protected override void OnRemoveListener()
	{
		GameMain.Instance.evt.RemoveListener(NetEvent.FRIEND_GETFRIENDLIST_RESPONSE, OnFriend);
		GameMain.Instance.evt.RemoveListener (NetEvent.FRIEND_DELFRIEND_RESPONSE, OnDelFriend);
		Messenger.RemoveListener_1<ChatRole>(NotiConst.uiLogic_to_private_chat_panel.ToString(), OnToPrivateChat);
	}

	protected override void GetPanelInfo()
	{
		FriendGetFriendListPacket packet = new FriendGetFriendListPacket ();
		GameMain.Instance.Send (packet);
	}

	protected override void BtnClick(GameObject goObj)
	{
	}

	protected override void OnFriend(object obj)
	{
		GetFriendListResponse response = UnitySingleton<NetworkManager>.Instance.Parse<GetFriendListResponse> (obj);
		Debug.Log ("GetFriendListResponse-----------");
		CfgConstVo cfgconst = StaticDataPool.configConstPool.GetCfgConstVo (6);
		// NGUI color markup wraps the count and the value of config entry 6. For example, 3
		// friends with a value of 50 show "[00ff10]3/50[-]".
		listNumLabel.text = "[00ff10]" + response.friendNum + "/" + cfgconst.value + "[-]"; 
		tipLabel.enabled = response.friendNum == 0 ? true: false;
		// view[0] is shown, together with the tip, only when the list is empty.
		this.basePanel.view [0].SetActive (response.friendNum == 0);

		List<FriendInfoUnit> info = response.unit;
		// infos is the same List object as info and response.unit, so the sort reorders all of
		// them.
		List<FriendInfoUnit> infos =	info;
		// A swap sort into descending battle power, then level, then id. For example, powers 100,
		// 300a, 300b with levels -, 5, 7: at i=0, 300a is swapped in, then 300b for its higher
		// level; at i=1, 300a moves ahead of 100, giving 300b, 300a, 100.
		for (int i = 0; i < infos.Count; i++) {
			for (int j = i+1; j < infos.Count; j++) {
				FriendInfoUnit temp;
				if(infos[j].battlePower > infos[i].battlePower) {
					temp = infos[i];
					infos[i] = infos[j];
					infos[j] = temp;
				} else if(infos[j].battlePower == infos[i].battlePower) {
					if(infos[j].level > infos[i].level) {
						temp = infos[i];
						infos[i] = infos[j];
						infos[j] = temp;
					} else if(infos[j].level == infos[i].level) {
						if(infos[j].id > infos[i].id) {
							temp = infos[i];
							infos[i] = infos[j];
							infos[j] = temp;
						}
					}
				}
			}
		}

		paramters = new System.Collections.ArrayList ();
		for (int i = 0; i < info.Count; i++) {
			// friendPanel is set so each FriendBar can record the name it deletes; specialState is
			// always SS_Normal here.
			paramters.Add (new FriendVo () {
				type = this.type,
				specialState = FriendSpecialState.SS_Normal,
				unit = infos[i],
				friendPanel = this
			});
		}
		
		string prefabPath = DragItem.prePath + "/" + DragItem.friendListItem;

		// The scroll position is reset before the rows are respawned.
		this.basePanel.scrollViews [0].ResetPosition ();
		GameMain.Instance.StartCoroutine (GameTools.SpawnDragItems (basePanel.grid [0], paramters, prefabPath, 1, null, null, true));
	}

	protected void OnDelFriend(object obj)
	{
		DelFriendResponse responseData = UnitySingleton<NetworkManager>.Instance.Parse<DelFriendResponse> (obj);

		// The loop breaks right after Remove, because continuing to enumerate an ArrayList after
		// changing it throws. A friendId that is not in the list leaves paramters unchanged.
		foreach (FriendVo vo in paramters) {
			if(vo.unit.id == responseData.friendId) {
				paramters.Remove(vo);
				break;
			}
		}

		CfgConstVo cfgconst = StaticDataPool.configConstPool.GetCfgConstVo (6);
		// The count now comes from paramters rather than from the server, since no new list is
		// fetched.
		listNumLabel.text = "[00ff10]" + paramters.Count + "/" + cfgconst.value + "[-]"; 

		string prefabPath = DragItem.prePath + "/" + DragItem.friendListItem;
		
		this.basePanel.scrollViews [0].ResetPosition ();
		GameMain.Instance.StartCoroutine (GameTools.SpawnDragItems (basePanel.grid [0], paramters, prefabPath, 1, null, null, true));
		Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3077, strNameDeleteChildFriendBar),0,false);
	}
}


//申请好友
public class FriendPanel_ApplyFriendPanel : BaseFriendPanel
{
	public override int type
	{
		get
		{
			return FriendType.T_ApplyFriendPanel;
		}
	}
	protected override void OnAddListener()
	{
		// Clearing the flag whenever listeners are added keeps an earlier one-key pass chain from
		// continuing.
		Singleton<FriendModel> .Instance.isOneKeyPass = false;
		GameMain.Instance.evt.AddListener(NetEvent.FRIEND_GETAPPLYLIST_RESPONSE, OnFriend);
		GameMain.Instance.evt.AddListener(NetEvent.FRIEND_PASSAPPLY_RESPONSE, OnPassFriend);

		Messenger.AddListener_1<ChatRole> (NotiConst.uiLogic_to_private_chat_panel.ToString (), OnToPrivateChat);
	}

	protected override void OnRemoveListener()
	{
		GameMain.Instance.evt.RemoveListener(NetEvent.FRIEND_GETAPPLYLIST_RESPONSE, OnFriend);
		GameMain.Instance.evt.RemoveListener(NetEvent.FRIEND_PASSAPPLY_RESPONSE, OnPassFriend);
		Messenger.RemoveListener_1<ChatRole>(NotiConst.uiLogic_to_private_chat_panel.ToString(), OnToPrivateChat);
	}

	protected override void GetPanelInfo()
	{
		FriendGetApplyForFriendListPacket packet = new FriendGetApplyForFriendListPacket ();
		GameMain.Instance.Send (packet);
	}

	protected override void OnFriend(object obj)
	{
		GetApplyForFriendListResponse response = UnitySingleton<NetworkManager>.Instance.Parse<GetApplyForFriendListResponse> (obj);
		foreach( FriendInfoUnit u in response.unit) {
			Debug.Log(" item.id  " + u.id + ", item.name " + u.name);
		}
		// An applyNum of -1 is shown as 0, and like 0 it reveals view[0]; only -1 enables the tip
		// label.
		if (response.applyNum != -1) {
			listNumLabel.text = "[00ff10]" + response.applyNum +"[-]"; 
		} else {
			listNumLabel.text = "[00ff10]" + 0 +"[-]"; 
		}
		tipLabel.enabled = response.applyNum == -1? true: false;
		this.basePanel.view [0].SetActive (response.applyNum == -1 || response.applyNum == 0);
		List<FriendInfoUnit> info = response.unit;
		
		paramters = new System.Collections.ArrayList ();
		for (int i = 0; i < info.Count; i++) {
			paramters.Add (new FriendVo () {
				type = this.type,
				unit = info[i]
			});
		}
		
		string prefabPath = DragItem.prePath + "/" + DragItem.applyFriendListItem;

		this.basePanel.scrollViews [0].ResetPosition ();
		
		GameMain.Instance.StartCoroutine (GameTools.SpawnDragItems (basePanel.grid [0], paramters, prefabPath, 1, null, null, true));
	}

	protected void OnPassFriend(object obj)
	{
		PassApplyForFriendResponse responseData = UnitySingleton<NetworkManager>.Instance.Parse<PassApplyForFriendResponse> (obj);
		// A full list drops every remaining application locally. If a one-key chain was running,
		// it is stopped and the 4001 tip is shown a second time after 0.5 s. Because the flag is
		// cleared here, the check below schedules no further request.
		if(responseData.friendState == FriendResponS.HY_ADD_FULL) {
			paramters.Clear();
			tipLabel.enabled = true;
			listNumLabel.text = "[00ff10]" + 0 +"[-]"; 
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4001),0,false);
			if(Singleton<FriendModel>.Instance.isOneKeyPass) {
				Singleton<FriendModel>.Instance.isOneKeyPass = false;
				RealTimeEventManager.Instance.AddTimeEvent(0.5f, delegate{
					Singleton<SceneMgr>.Instance.CreateTip (GameTools.GetErrCodeText (4001), 0, false);
				}, null);
			}
		} else {
			string name = "";
			// The name is read before the entry is removed so the success tip can show it, and the
			// loop breaks after Remove to keep the enumeration valid.
			foreach (FriendVo vo in paramters) {
				if(vo.unit.id == responseData.friendId) {
					name = vo.unit.name;
					paramters.Remove(vo);
					break;
				}
			}
			listNumLabel.text = "[00ff10]" + paramters.Count +"[-]";
			if(responseData.friendState == FriendResponS.HY_ADD) {
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4002, name),0,false);
				
			} else {
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4003),0,false);
			}
			
		}
		
		// Continues the one-key chain: each response schedules the next request 2 s later, and
		// ToOneKeyPassFriend picks the new first entry.
		if(Singleton<FriendModel>.Instance.isOneKeyPass) {
			RealTimeEventManager.Instance.AddTimeEvent(2f, ToOneKeyPassFriend);
		}
		
		string prefabPath = DragItem.prePath + "/" + DragItem.applyFriendListItem;
		
		this.basePanel.scrollViews [0].ResetPosition ();
		GameMain.Instance.StartCoroutine (GameTools.SpawnDragItems (basePanel.grid [0], paramters, prefabPath, 1, null, null, true));
	}

	
	protected override void BtnClick(GameObject goObj)
	{
		switch (goObj.name) {
		case "passall":
			// A chain starts only when there is at least one entry and no chain is already
			// running, because ToOneKeyPassFriend reads paramters[0].
			if(paramters.Count > 0 && !Singleton<FriendModel>.Instance.isOneKeyPass) {
				Singleton<FriendModel>.Instance.isOneKeyPass = true;
				ToOneKeyPassFriend();
			}
			break;
		}
	}

	/// <summary>
	/// Sends a pass for the first entry; the response handler removes that entry, so the next call
	/// sees the next one. With one entry left, the flag is cleared first. For example, three
	/// entries give three requests, and the third response schedules nothing.
	/// </summary>
	protected void ToOneKeyPassFriend()
	{
		if(!Singleton<FriendModel>.Instance.isOneKeyPass)
			return;
		if(paramters.Count == 1) {
			Singleton<FriendModel>.Instance.isOneKeyPass = false;
		}
		FriendPassApplyForFriendPacket packet = new FriendPassApplyForFriendPacket ();
		packet.data.id = (paramters [0] as FriendVo).unit.id;
		GameMain.Instance.Send (packet);
	}
}

//添加好友
public class FriendPanel_AddFriendPanel : BaseFriendPanel
{
	public override int type {
		get {
			return FriendType.T_AddFriendPanel;
		}
	}

	/// <summary>
	/// The local friend count shown before the slash. Each list response sets it, and each
	/// successful add raises it by one.
	/// </summary>
	private int friendNum;

	protected override void OnAddListener()
	{
		Singleton<FriendModel> .Instance.isOneKeyApply = false;
		GameMain.Instance.evt.AddListener(NetEvent.FRIEND_GETADDLIST_RESPONSE, OnFriend);
		GameMain.Instance.evt.AddListener(NetEvent.FRIEND_ADDFRIEND_RESPONSE, OnAddFriend);
	}
	
	protected override void OnRemoveListener()
	{
		GameMain.Instance.evt.RemoveListener(NetEvent.FRIEND_GETADDLIST_RESPONSE, OnFriend);
		GameMain.Instance.evt.RemoveListener(NetEvent.FRIEND_ADDFRIEND_RESPONSE, OnAddFriend);
	}
	
	protected override void GetPanelInfo()
	{
		FriendGetAddFriendListPacket packet = new FriendGetAddFriendListPacket ();
		GameMain.Instance.Send (packet);
	}

	protected override void OnFriend(object obj)
	{

		// Set by the reload button, so the refresh tip appears once, for the list response that
		// answers it.
		if(isRefreshFirend) {
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3230), 0, false);
			isRefreshFirend = false;
		}

		// Runs before parsing so the one-key countdown is restored each time a list arrives.
		initCDOneKeyApply();
		GetAddFriendListResponse response = UnitySingleton<NetworkManager>.Instance.Parse<GetAddFriendListResponse> (obj);
		List<FriendInfoUnit> info = response.unit;
		CfgConstVo cfgconst = StaticDataPool.configConstPool.GetCfgConstVo (6);

		// A friendNum of -1 shows the count as the value of config entry 6, together with tip
		// 4001. Otherwise the tip appears only when no candidates came back.
		if (response.friendNum != -1) {
			this.friendNum = response.friendNum;
			if(info.Count > 0) {
				tipLabel.enabled = false;
			} else {
				tipLabel.text = GameTools.GetErrCodeText(4015);
				tipLabel.enabled = true;
			}
		} else {
			this.friendNum = cfgconst.value;
			tipLabel.text = GameTools.GetErrCodeText(4001);
			tipLabel.enabled = true;
		}
		listNumLabel.text = "[00ff10]" + friendNum + "/" + cfgconst.value + "[-]"; 
		
		// The same in-place descending sort as the friend list (battle power, then level, then
		// id), so info is reordered as well.
		List<FriendInfoUnit> infos =	info;
		for (int i = 0; i < infos.Count; i++) {
			for (int j = i+1; j < infos.Count; j++) {
				FriendInfoUnit temp;
				if(infos[j].battlePower > infos[i].battlePower) {
					temp = infos[i];
					infos[i] = infos[j];
					infos[j] = temp;
				} else if(infos[j].battlePower == infos[i].battlePower) {
					if(infos[j].level > infos[i].level) {
						temp = infos[i];
						infos[i] = infos[j];
						infos[j] = temp;
					} else if(infos[j].level == infos[i].level) {
						if(infos[j].id > infos[i].id) {
							temp = infos[i];
							infos[i] = infos[j];
							infos[j] = temp;
						}
					}
				}
			}
		}

		paramters = new System.Collections.ArrayList ();
		for (int i = 0; i < info.Count; i++) {
			paramters.Add (new FriendVo () {
				type = this.type,
				unit = info[i]
			});
		}
		
		string prefabPath = DragItem.prePath + "/" + DragItem.addFriendListItem;

		this.basePanel.scrollViews [0].ResetPosition ();
		GameMain.Instance.StartCoroutine (GameTools.SpawnDragItems (basePanel.grid [0], paramters, prefabPath, 1, null, null, true));
	}

	protected void OnAddFriend(object obj)
	{
		AddFriendResponse responseData = UnitySingleton<NetworkManager>.Instance.Parse<AddFriendResponse> (obj);
		string name = "";
		// A matching entry is removed whatever the result state, so a failed add still drops its
		// row.
		foreach (FriendVo vo in paramters) {
			if(vo.unit.id == responseData.friendId) {
				name = vo.unit.name;
				paramters.Remove(vo);
				break;
			}
		}
		if (responseData.friendState == FriendResponS.HY_ADD) {
			friendNum++;
			CfgConstVo cfgconst = StaticDataPool.configConstPool.GetCfgConstVo (6);
			listNumLabel.text = "[00ff10]" + friendNum + "/" + cfgconst.value + "[-]"; 
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4002, name),0,false);

			// Reaching the value of config entry 6 stops a one-key apply chain and repeats the
			// 4001 tip after 0.5 s; the check below then schedules nothing.
			if(Singleton<FriendModel> .Instance.isOneKeyApply && friendNum == cfgconst.value) {
				Singleton<FriendModel> .Instance.isOneKeyApply = false;
				RealTimeEventManager.Instance.AddTimeEvent(0.5f, delegate{
					Singleton<SceneMgr>.Instance.CreateTip (GameTools.GetErrCodeText (4001), 0, false);
					}, null);
			}
	
		} else if(responseData.friendState == FriendResponS.HY_HAD_ADD) {
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3231, name),0,false);
		} else {
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4003),0,false);
		}
		
		// While the chain is on, each response schedules the next add 2 s later.
		if(Singleton<FriendModel>.Instance.isOneKeyApply) {
			RealTimeEventManager.Instance.AddTimeEvent(2f, ToOneKeyAddFriend);
		}
		
		string prefabPath = DragItem.prePath + "/" + DragItem.addFriendListItem;
		
		this.basePanel.scrollViews [0].ResetPosition ();
		GameMain.Instance.StartCoroutine (GameTools.SpawnDragItems (basePanel.grid [0], paramters, prefabPath, 1, null, null, true));
		// An emptied list triggers a fresh request, whose response rebuilds paramters.
		if(paramters.Count == 0) {
			GetPanelInfo();
		}
	}
	
	protected override void BtnClick(GameObject goObj)
	{
		switch (goObj.name) {
		case "find":
			Messenger.Broadcast (NotiConst.uiLogic_open_find_friend_panel.ToString ());
			break;
		case "reload":
			// FriendModel decides whether a reload is allowed now; if not, tip 4013 is shown and
			// nothing is sent.
			if(Singleton<FriendModel>.Instance.isCanGetAddFriendList) {
				GetPanelInfo();
				isRefreshFirend = true;
			} else {
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4013),0,false);
			}
			break;
		case "applyall":
			if(paramters.Count > 0) {
				if(Singleton<FriendModel>.Instance.isCanOneKeyApply) {
					Singleton<FriendModel>.Instance.isOneKeyApply = true;
					ToOneKeyAddFriend();
				} else {
					Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4005),0,false);
				}
			}
			// The countdown part runs on every click of this button, even when no chain started.
			// The duration is read before setLastCDOneKeyApply is called. Then the first button is
			// hidden and label[2] counts down until endTimeInterval swaps them back.
			int time = (int)Singleton<FriendModel>.Instance.cdOneKeyApplyTime;
			Singleton<FriendModel>.Instance.setLastCDOneKeyApply();
			basePanel.btns[0].gameObject.SetActive(false);
			basePanel.label[2].gameObject.SetActive(true);

			TimeWarch warch = basePanel.label[2].GetComponent<TimeWarch>();
			
			warch.SetIntervalTime(time, endTimeInterval);
			break;
		}
	}

	private void endTimeInterval()
	{
		basePanel.label[2].gameObject.SetActive(false);
		basePanel.btns[0].gameObject.SetActive(true);
	}

	/// <summary>
	/// Hides the countdown label, then resumes the countdown when cdLastOneKeyApplyTime lies
	/// between 0 and cdOneKeyApplyTime. For example, with 60 and 20 the countdown restarts at 20;
	/// values outside that range leave the first button as it is.
	/// </summary>
	public void initCDOneKeyApply()
	{
		basePanel.label[2].gameObject.SetActive(false);
		int time = (int)Singleton<FriendModel>.Instance.cdLastOneKeyApplyTime;
		Debug.Log ("-- silent -- time --->>> " + time);
		if(time >= 0 && time <= (int)Singleton<FriendModel>.Instance.cdOneKeyApplyTime) {
			basePanel.btns[0].gameObject.SetActive(false);
			basePanel.label[2].gameObject.SetActive(true);

			TimeWarch warch = basePanel.label[2].GetComponent<TimeWarch>();

			warch.SetIntervalTime(time, endTimeInterval);
		}
	}

	/// <summary>
	/// The same chain step as ToOneKeyPassFriend: it sends an add request for the first entry and
	/// clears isOneKeyApply when that entry is the last one.
	/// </summary>
	protected void ToOneKeyAddFriend()
	{
		if(!Singleton<FriendModel>.Instance.isOneKeyApply)
			return;
		if(paramters.Count == 1) {
			Singleton<FriendModel>.Instance.isOneKeyApply = false;
		}
		FriendAddFriendPacket packet = new FriendAddFriendPacket ();
		packet.data.id = (paramters [0] as FriendVo).unit.id;
		GameMain.Instance.Send (packet);
	}
	private bool isRefreshFirend = false;

}

//查找好友
public class FriendPanel_SearchFriendPanel : PanelUnit
{
	public UILabel contentLabel;
	
	public override void Init()
	{
		// The open broadcast is subscribed here and removed in Release, separately from the
		// search-response listener added in OnAddListener.
		Messenger.AddListener (NotiConst.uiLogic_open_find_friend_panel.ToString (), mShow);
	}
	
	public void mShow() {
		Show();
	}
	
	public override void Release()
	{
		Messenger.RemoveListener (NotiConst.uiLogic_open_find_friend_panel.ToString (), mShow);
	}

	public override void InitWidget()
	{
		// The first label holds the typed text and starts as text 4014, which confirm treats as
		// empty.
		contentLabel = basePanel.label [0];
		contentLabel.text = GameTools.GetErrCodeText(4014);
		foreach (GameObject go in basePanel.btns) {
			UIEventListener.Get (go).onClick += this.BtnClick;
		}
	}
	
	public override void OnEnable()
	{
	}
	
	protected override void OnAddListener()
	{
		GameMain.Instance.evt.AddListener(NetEvent.FRIEND_SEARCHFRIED_RESPONSE, OnSearchFriend);
	}
	
	protected override void OnRemoveListener()
	{
		GameMain.Instance.evt.RemoveListener(NetEvent.FRIEND_SEARCHFRIED_RESPONSE, OnSearchFriend);
	}

	private void BtnClick(GameObject goObj)
	{
		switch (goObj.name) {
			case "mask":
				Hide();
				break;
			case "cancel":
				Hide();
				break;
			case "confirm":
			Debug.Log(contentLabel.text);
				// Sends only when the label has text that is not the 4014 placeholder, and passes
				// the text as a name or role id.
				if(contentLabel.text != "" && contentLabel.text != GameTools.GetErrCodeText(4014)) {
					
					FriendSearchFriendPacket packet = new FriendSearchFriendPacket ();
					packet.data.nameOrRoleId = contentLabel.text;
					GameMain.Instance.Send (packet);
				}
				break;
		}
	}

	protected void OnSearchFriend(object obj)
	{
		SearchFriendResponse responseData = UnitySingleton<NetworkManager>.Instance.Parse<SearchFriendResponse> (obj);
		// Each of the listed result states shows its own tip; any other state shows nothing.
		switch (responseData.friendState) {
		case FriendResponS.HY_ADD:
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4006),0,false);
		break;
		case FriendResponS.HY_HAD_ADD:
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4004),0,false);
		break;
		case FriendResponS.HY_ADD_FULL:
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4001),0,false);
		break;
		case FriendResponS.HY_ADD_NO_OBJECT:
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4007),0,false);
		break;
		case FriendResponS.HY_NO_ROLE:
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4008),0,false);
		break;
		}
	}

}
