/*
 * Shows another player's profile and friend status. Init subscribes to the Messenger open event,
 * and mShow stores the ChatRole before Show. OnEnable requests the role's details, and network
 * event 2270 fills the widgets and shows a single status label or the add button. Event 2271
 * answers an add request with a tip and closes the panel.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;

public class FriendPanel_FriendInfoPanel : PanelUnit
{
	public UI2DSprite avatorSp;
	public UI2DSprite headFrameSp;
	public UILabel levelLabel;
	public UILabel nameLabel;
	public UILabel battlePowerLabel;

	public UILabel stateLabel;//暂时未用到
	public UILabel labFriendFull;//好友已满
	public UILabel labFriendTogether;//我们已经是好友
	public UILabel labFriendApply;//对方申请了

	private ChatRole role;

	public override void Init ()
	{
		// The Messenger event is keyed by the enum name as a string, so sender and listener must
		// use the same NotiConst value.
		Messenger.AddListener<ChatRole>(NotiConst.uiLogic_open_friend_info_panel.ToString(), mShow);
	}

	public void mShow(ChatRole _role)
	{
		// OnEnable reads role.rid, so the role has to be stored before the panel is shown.
		role = _role;
		Show ();
	}

	public override void Release ()
	{
		Messenger.RemoveListener<ChatRole>(NotiConst.uiLogic_open_friend_info_panel.ToString(), mShow);
	}

	public override void InitWidget ()
	{
		//获取所有Button 注册按钮事件
		foreach (GameObject btn in basePanel.btns)
		{
			// Handlers are added with +=, so calling InitWidget again would register BtnClick
			// twice.
			UIEventListener.Get (btn).onClick += BtnClick;
		}
		
		//获取所有精灵		
		foreach (UI2DSprite sp in basePanel.sprite)
		{
			// Widgets are bound by GameObject name. Names not listed leave the field as it was
			// assigned, and if two objects share a name the last one wins.
			switch (sp.name) 
			{
			case "icon":
				avatorSp=sp;
				break;
			case "headFrame":
				headFrameSp=sp;
				break;
			default:
				break;
			}
		}		
		
		//获取所有Label
		foreach (UILabel label in basePanel.label)
		{
			switch (label.name) 
			{
			case "level":
				levelLabel=label;
				break;
			case "name":
				nameLabel=label;
				break;
			case "powertext":
				battlePowerLabel=label;
				break;
			case "labFriendFull":
				labFriendFull=label;
				break;
			case "labFriendTogether":
				labFriendTogether=label;
				break;
			case "labFriendApply":
				labFriendApply=label;
				break;
			default:
				break;
			}
		}

		// Everything starts hidden and is only revealed once the server response arrives, so no
		// empty fields are shown.
		avatorSp.gameObject.SetActive (false);
		headFrameSp.gameObject.SetActive (false);
		levelLabel.gameObject.SetActive (false);
		nameLabel.gameObject.SetActive (false);
		battlePowerLabel.gameObject.SetActive (false);
		
		labFriendFull.gameObject.SetActive (false);
		labFriendTogether.gameObject.SetActive (false);
		labFriendApply.gameObject.SetActive (false);
		// btns[0] is the add-friend button, which is shown only when the response reports no known
		// relation.
		basePanel.btns [0].SetActive (false);
	}

	public override void OnEnable ()
	{	
		//获取详细信息
		FriendGetRoleInfoPacket packet = new FriendGetRoleInfoPacket ();
		packet.data.id = role.rid;
		GameMain.Instance.Send(packet);
	}

	protected override void OnAddListener ()
	{
		GameMain.Instance.evt.AddListener(2270, OnGetFriendInfo);
		GameMain.Instance.evt.AddListener(2271, OnAddFriend);
	}
	
	protected override void OnRemoveListener ()
	{
		GameMain.Instance.evt.RemoveListener(2270, OnGetFriendInfo);
		GameMain.Instance.evt.RemoveListener(2271, OnAddFriend);
	}

	private void BtnClick(GameObject goObj)
	{
		switch (goObj.name) 
		{
		case "privatechat":
			// The chat model must hold the target role before switching to private chat.
			Singleton<ChatModel>.Instance.privateVo = role;
			Hide();
			UnitySingleton<ChatCtrl>.Instance.SwitchToChatType(ChatType.CHAT_PRIVATE);
			break;
		case "apply":
			FriendAddFriendPacket packetAF=new FriendAddFriendPacket();
			packetAF.data.id=role.rid;
			// The result comes back through OnAddFriend, not here.
			GameMain.Instance.Send(packetAF);
			
			break;
		case "mask":
			Hide();
			break;
		}
	}

	protected void OnGetFriendInfo(object obj)
	{
		GetRoleInfoResponse response = UnitySingleton<NetworkManager>.Instance.Parse<GetRoleInfoResponse>(obj);;
		
		GameTools.ShowSoulQIcon(avatorSp, response.unit.avatarId);
		GameTools.ShowHeadFrame(headFrameSp, response.unit.headFrame);
		// Concatenating with "" turns the numbers into text, and a null name shows as an empty
		// string.
		levelLabel.text = response.unit.level + "";
		nameLabel.text = response.unit.name??"";
		battlePowerLabel.text = response.unit.battlePower + "";
		
		avatorSp.gameObject.SetActive (true);
		headFrameSp.gameObject.SetActive (true);
		levelLabel.gameObject.SetActive (true);
		nameLabel.gameObject.SetActive (true);
		battlePowerLabel.gameObject.SetActive (true);
		
		//好友关系（0：我们已经是好友 1：对方申请了 2：我的好友已满）
		int friendState = response.unit.friendState;
		if (0 == friendState)
		{
			labFriendTogether.gameObject.SetActive (true);
		}else if (1 == friendState)
		{
			labFriendApply.gameObject.SetActive (true);
		}else if (2 == friendState)
		{
			labFriendFull.gameObject.SetActive (true);
		}else
		{
			basePanel.btns [0].SetActive (true);//添加好友
		}
	}
	
	protected void OnAddFriend(object obj)
	{
		AddFriendResponse response = UnitySingleton<NetworkManager>.Instance.Parse<AddFriendResponse>(obj);

		// State 0 builds a tip with the role's name from code 4002, state 1 uses 4004, and any
		// other value uses 4003. The panel closes in every case.
		if (response.friendState == 0)
		{
			Singleton<SceneMgr>.Instance.CreateTip (GameTools.GetErrCodeText (4002, role.name), 0, false);
		}else if (response.friendState == 1)
		{
			Singleton<SceneMgr>.Instance.CreateTip (GameTools.GetErrCodeText (4004), 0, false);
		}else
		{
			Singleton<SceneMgr>.Instance.CreateTip (GameTools.GetErrCodeText (4003), 0, false);
		}
		Hide ();
	}
}
