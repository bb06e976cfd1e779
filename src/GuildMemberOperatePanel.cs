/*
 * Drives a popup for one guild member, read from the guild model's memberUnit each time the popup
 * is enabled. On enable it registers packet and messenger listeners, asks the server for the
 * friend state of that member, and draws the view with most widgets hidden. The friend-info
 * response fills friendInfo and friendState, labels the add-friend button and reveals the widgets.
 * Button clicks are routed by GameObject name: promote, demote and kick require the local
 * union_job to be lower than the member's job, ask for confirmation, then send a change-job
 * request and close the popup.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using Blade;
using Core;

public class GuildMemberOperatePanel : MonoBehaviour {

	public GameObject btnAddFriend;//添加好友
	public GameObject btnPrivateTalk;//私聊

	public GameObject btnShengZhi;//升职
	public GameObject btnJiangZhi;//降职
	public GameObject btnKick;//开除
	public GameObject btnMark;//遮罩
	public UILabel labBtnFriendCN;   //添加好友按钮上的文本中文
	public UILabel labVip;			 //VIP
	public UILabel labName;			 //名字
	public UILabel labMemberJob;	 //职位
	public UI2DSprite sprIcon;		 //头像
	public UI2DSprite sprFrame;		 //头像框

	/// <summary>
	/// Set in InitData on each enable. Every view and request below reads this member.
	/// </summary>
	UnionMemberUnit member;
	/// <summary>
	/// Filled only by the friend-info response. The privateTalk branch reads its id, region and
	/// name.
	/// </summary>
	FriendInfoUnit friendInfo;

	/// <summary>
	/// Last friend state from the server. It labels the add-friend button and decides what an
	/// add-friend click does.
	/// </summary>
	FriendState friendState;

	/// <summary>
	/// InitData must run first, because SendFriendState and InitView read member. InitView hides
	/// the widgets until GetFriendStateResponse shows them again.
	/// </summary>
	void OnEnable()
	{
		InitData();
		OnAddListener();
		SendFriendState();
		InitView();
	}
	/// <summary>
	/// Removes exactly the three listeners added in OnAddListener, so each enable/disable pair
	/// leaves no handler registered twice.
	/// </summary>
	void OnDisable()
	{
		OnRemoveListener();
	}

	void OnAddListener()
	{
		GameMain.Instance.evt.AddListener(PacketId.friend_get_role_info_response, GetFriendStateResponse);
		GameMain.Instance.evt.AddListener(PacketId.friend_add_friend_response, GetAddFriendResponse);
		Messenger.AddListener<ChatRole>(NotiConst.uiLogic_to_private_chat_panel.ToString(), OnToPrivateChat);
	}

	void OnRemoveListener()
	{
		GameMain.Instance.evt.RemoveListener(PacketId.friend_get_role_info_response, GetFriendStateResponse);
		GameMain.Instance.evt.RemoveListener(PacketId.friend_add_friend_response, GetAddFriendResponse);
		Messenger.RemoveListener<ChatRole>(NotiConst.uiLogic_to_private_chat_panel.ToString(), OnToPrivateChat);
	}
	void GetFriendStateResponse(object param)//获取好友信息回调
	{
		var packetData = UnitySingleton<NetworkManager>.Instance.Parse<GetRoleInfoResponse>(param);
		friendInfo = packetData.unit;
		// The server value is cast straight to FriendState. A value outside the named states falls
		// through every switch below and changes nothing.
		friendState = (FriendState)(packetData.unit.friendState);
		SetBtnNameFriendState(friendState);
		ShowOrHideView(true);
	}

	void GetAddFriendResponse(object param)//添加好友回调
	{
		var packetData = UnitySingleton<NetworkManager>.Instance.Parse<AddFriendResponse>(param);
		// Only the add-friend response shows a tip. The friend-info response just relabels the
		// button.
		friendState = (FriendState)packetData.friendState;
		SetBtnNameFriendState(friendState);
		SetBtnAddFriendTips(friendState);
	}
	
	void SetBtnAddFriendTips(FriendState state)
	{
		switch (state)
		{
			case FriendState.Friend_Has:
				//已经是你的好友，你已经找到了它，赶紧去聊聊吧
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText( 4002,new string[]{member.name}));
				break;
			case FriendState.Apply_Has:
				//你已经发送添加好友请求了，等待对方同意吧
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4004));
				break;
			case FriendState.Apply_No:
				//成功发送好友申请
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3090));
				break;
			case FriendState.Friend_List_Full_MySelf:
				//你的好友列表已经满了
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4001));
				break;
			case FriendState.Friend_list_Full_Player:
				//对方的好友列表已经满了
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4003));
				break;
			case FriendState.Friend_Is_Online:
				//可以添加
				break;
		}
	}

	void SetBtnNameFriendState(FriendState stateFriend)
	{
		// Friend_Has and Apply_Has give a disabled gray button. The other four named states give
		// an enabled white one.
		switch (stateFriend)
		{
			case FriendState.Friend_Has:
				// "删  除"
				labBtnFriendCN.text = GameTools.GetErrCodeText(4006);
				SetBtnFriendStateAndColor(false);
				break;
			case FriendState.Apply_Has:
				// "等  待"
				labBtnFriendCN.text = GameTools.GetErrCodeText(3085);
				SetBtnFriendStateAndColor(false);
				break;
			case FriendState.Friend_List_Full_MySelf:
			case FriendState.Apply_No:
			case FriendState.Friend_list_Full_Player:
			case FriendState.Friend_Is_Online:
				// "添  加"
				labBtnFriendCN.text = GameTools.GetErrCodeText(3086);
				SetBtnFriendStateAndColor(true);
				break;
		}
	}

	void SetBtnFriendStateAndColor(bool stateBtn)
	{
		// Unity's bool test on objects makes this return early when the button, or either
		// component, is missing or destroyed.
		if (!btnAddFriend) return;
		var boxcol = btnAddFriend.GetComponent<BoxCollider>();
		var sprBtn = btnAddFriend.GetComponent<UISprite>();
		if (!boxcol || !sprBtn) return;

		if (stateBtn)
		{
			// The BoxCollider is what NGUI clicks hit, so turning it off blocks add-friend clicks
			// while gray shows that state.
			boxcol.enabled = true;
			sprBtn.color = Color.white;
		}
		else
		{
			boxcol.enabled = false;
			sprBtn.color = Color.gray;
		}

	}

	void SendFriendState()
	{
		FriendGetRoleInfoPacket packet = new FriendGetRoleInfoPacket();
		// Needs InitData to have run, since member is read here.
		packet.data.id = member.id;
		GameMain.Instance.Send(packet);
	}

	void InitData()
	{
		member = Singleton<DataPool>.Instance.mGuildManager.mGuildModel.memberUnit;
	}

	void InitView()
	{
		ShowOrHideView(false);
		InitSprite();
		InitLabel();
		InitBtnOnClick();
		InitBtnColorState();
	}

	void InitSprite()
	{
		GameTools.ShowSoulQIcon(sprIcon, member.avatarId);
		GameTools.ShowHeadFrame(sprFrame, member.headFrame);
	}

	void InitLabel()
	{
		labVip.text = GameTools.GetErrCodeText(3091, new string[] { member.vip_lv.ToString() });
		labName.text = member.name;
		labMemberJob.text = Singleton<DataPool>.Instance.getGuildJobName(member.job);
	}

	void InitBtnOnClick()
	{
		// Handlers are set on each enable. Any earlier BtnOnClick is removed first, so reopening
		// the popup keeps a single handler.
		UIEventListener.Get(btnAddFriend).onClick -= BtnOnClick;
		UIEventListener.Get(btnPrivateTalk).onClick -= BtnOnClick;
		UIEventListener.Get(btnShengZhi).onClick -= BtnOnClick;
		UIEventListener.Get(btnJiangZhi).onClick -= BtnOnClick;
		UIEventListener.Get(btnKick).onClick -= BtnOnClick;
		UIEventListener.Get(btnMark).onClick -= BtnOnClick;
		UIEventListener.Get(btnAddFriend).onClick += BtnOnClick;
		UIEventListener.Get(btnPrivateTalk).onClick += BtnOnClick;
		UIEventListener.Get(btnShengZhi).onClick += BtnOnClick;
		UIEventListener.Get(btnJiangZhi).onClick += BtnOnClick;
		UIEventListener.Get(btnKick).onClick += BtnOnClick;
		UIEventListener.Get(btnMark).onClick += BtnOnClick;
	}

	void InitBtnColorState()
	{
		// A lower job number outranks a higher one here. Example: local job 1 and member job 2
		// give gray promote, white demote and white kick. Member job 4 gives white promote and
		// gray demote; job 3 leaves both white. Local job equal to or above the member's job grays
		// all three.
		if (Singleton<DataPool>.Instance.roleInfo.union_job < member.job)
		{
			//***根据情况 判断升职降职是否可点击 改变颜色
			if ( member.job <= 2)
			{
				SetBtnColor(btnShengZhi, false);
				SetBtnColor(btnJiangZhi, true);
			}
			else if (member.job == 4)
			{
				SetBtnColor(btnShengZhi, true);
				SetBtnColor(btnJiangZhi, false);
			}
			else { SetBtnColor(btnShengZhi, true); SetBtnColor(btnJiangZhi, true); }
			SetBtnColor(btnKick, true);
		}
		else
		{
			SetBtnColor(btnShengZhi, false);
			SetBtnColor(btnJiangZhi, false);
			SetBtnColor(btnKick, false);
		}
	}

	/// <summary>
	/// Changes only the color. Clicks on gray buttons still reach BtnOnClick, which repeats the
	/// permission checks.
	/// </summary>
	void SetBtnColor(GameObject btn, bool state)
	{
		if (!btn) return;
		var sprBtn = btn.GetComponent<UISprite>();
		if (!sprBtn) return;
		if (state)
			sprBtn.color = Color.white;
		else
			sprBtn.color = Color.gray;
	}

	void ShowOrHideView(bool state)
	{
		// btnPrivateTalk and btnMark are not toggled here, so they keep the active state the scene
		// gives them while the response is pending.
		btnShengZhi.SetActive(state);
		btnJiangZhi.SetActive(state);
		btnKick.SetActive(state);
		btnAddFriend.SetActive(state);

		labVip.gameObject.SetActive(state);
		labName.gameObject.SetActive(state);
		labMemberJob.gameObject.SetActive(state);
		sprIcon.gameObject.SetActive(state);
		sprFrame.gameObject.SetActive(state);
	}

	void BtnOnClick(GameObject go)
	{
		// Routing depends on the exact GameObject names "addFriend", "privateTalk", "shengzhi",
		// "jiangzhi", "kick" and "mask". A renamed button falls through and does nothing.
		switch (go.name)
		{
			case "addFriend":
				AddFriendCallBack();
				break;
			case "privateTalk":
				var privateChatVo = new ChatRole();
				privateChatVo.rid = friendInfo.id;
				privateChatVo.region = friendInfo.region;
				privateChatVo.name = friendInfo.name;
				Messenger.Broadcast<ChatRole>(NotiConst.uiLogic_to_private_chat_panel.ToString(), privateChatVo);
				break;
			case "shengzhi":
				// Job 1 is refused with tip 3093 before the permission check, so even a permitted
				// officer gets that tip for such a member.
				if (member.job == 1)
				{
					Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3093, new string[] { member.name }), 0);
				}
				else if (Singleton<DataPool>.Instance.roleInfo.union_job < member.job)
				{
					// The confirm text names the job one step lower in number. Example: promoting
					// a member with job 3 shows the name for job 2.
					string str = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2114), new string[] { member.name, Singleton<DataPool>.Instance.getGuildJobName(member.job - 1) });
					Singleton<SceneMgr>.Instance.CreateConfirmPanel(str, SendUpJobMessage, null, CloseThePanel, null);
				}
				else
				{
					//提示 没权限
					Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3084), 0);
				}


				break;
			case "jiangzhi":
				// Job 4 is refused with tip 3092 first. Otherwise the confirm text names job + 1,
				// so demoting job 2 shows the name for job 3.
				if (member.job == 4)
				{
					Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3092, new string[] { member.name }), 0);
				}
				else if (Singleton<DataPool>.Instance.roleInfo.union_job < member.job)
				{
					string str = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2114), new string[] { member.name, Singleton<DataPool>.Instance.getGuildJobName(member.job + 1) });
					Singleton<SceneMgr>.Instance.CreateConfirmPanel(str, SendDownJobMessage, null, CloseThePanel, null);
				}
				else
				{
					//提示 没权限
					Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3084), 0);
				}
				break;
			case "kick":
				// Kick has no job-based refusal. Only the rank comparison decides between the
				// confirm panel and tip 3084.
				if (Singleton<DataPool>.Instance.roleInfo.union_job < member.job)
				{
					string str = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2115), new string[] { member.name });
					Singleton<SceneMgr>.Instance.CreateConfirmPanel(str, SendExitMessage, null, CloseThePanel, null);
				}
				else
				{
					//提示 没权限
					Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3084), 0);

				}

				break;
			case "mask":
				CloseThePanel(null);
				break;
		}

	}

	void OnToPrivateChat(ChatRole obj)
	{
		Singleton<ChatModel>.Instance.privateVo = obj;
		GameTools.CloseAllPanel();
		UnitySingleton<ChatCtrl>.Instance.SwitchToChatType(ChatType.CHAT_PRIVATE);
		UnitySingleton<ChatCtrl>.Instance.ShowChatPanel();
	}

	void AddFriendCallBack()
	{
		// Only Apply_No sends a request. Friend_Has, Apply_Has and Friend_Is_Online do nothing on
		// click, and the two full-list states repeat their tips without contacting the server.
		switch (friendState)
		{
			case FriendState.Friend_Has:
			case FriendState.Apply_Has:
				break;
			case FriendState.Apply_No:
				SendAddFriend();
				break;
			case FriendState.Friend_List_Full_MySelf:
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4001));
				break;
			case FriendState.Friend_list_Full_Player:
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4003));
				break;
			case FriendState.Friend_Is_Online:
				break;
		}
	}

	void SendAddFriend()
	{
		FriendAddFriendPacket packet = new FriendAddFriendPacket();
		packet.data.id = member.id;
		GameMain.Instance.Send(packet);
	}

	// 升职
	public void SendUpJobMessage(object obj)
	{
		// The second argument selects the change: 1 here, 2 for demote, 0 for kick. Each sender
		// closes the popup right after sending, without waiting for a reply.
		GGameMsgProcess.GetInstance().sendChangeMemberJobMessage(member.id, 1);
		CloseThePanel(null);
	}

	// 降职
	public void SendDownJobMessage(object obj)
	{
		GGameMsgProcess.GetInstance().sendChangeMemberJobMessage(member.id, 2);
		CloseThePanel(null);
	}

	// 开除
	public void SendExitMessage(object obj)
	{
		GGameMsgProcess.GetInstance().sendChangeMemberJobMessage(member.id, 0);
		CloseThePanel(null);
	}

	//关闭面板
	void CloseThePanel(object obj)
	{
		GameTools.ClosePanelID(PANEL_ID.Guild_Member_Operate_panel);
	}
}
