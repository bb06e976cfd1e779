/*
 * One row of a friend list. InitModel takes a FriendVo, attaches its buttons and fills the labels
 * through InitView. Button clicks send a server packet (delete, pass an application, apply), or
 * they broadcast a request to open a private chat. The list panel that owns the row handles the
 * server responses. The FriendVo's type decides which buttons are looked up and shown.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;


public class FriendBar : DragItemPanel
{
	public FriendVo model = null;
	public UI2DSprite avatorSp;
	public UI2DSprite headFrameSp;
	public UILabel levelLabel;
	public UILabel nameLabel;
	public UILabel battlePowerLabel;
	public UILabel stateLabel;
	public GameObject[] btns;
	public GameObject privatechatBtn;

	public GameObject deleteBtn;
	

	void Start()
	{
	}
	
	public override void InitModel(object curargs)
	{
		// The cast throws if curargs is not a FriendVo; the list panels pass FriendVo entries from
		// their paramters list.
		model = (FriendVo)curargs;

		for (int i = 0; i < btns.Length; i++) {
			GameObject go = btns[i];
			// The private-chat and delete buttons are captured only for friend-list rows; for
			// other row types, deleteBtn keeps whatever value it already held.
			if(model.type == FriendType.T_FriendListPanel) {
				if(go.name == "privatechat") {
					privatechatBtn = go;
				} else if (go.name =="delete") {
					deleteBtn = go;
				} else {
				}
			}
			// Every button gets the click handler whatever the row type, and BtnClick dispatches
			// on the GameObject name.
			UIEventListener.Get (go).onClick += this.BtnClick;
		}

		if(model.type == FriendType.T_FriendListPanel) {

			if(model.specialState == FriendSpecialState.SS_Normal) {
				deleteBtn.SetActive(true);
			} else {
				deleteBtn.SetActive(true);
			}
		}

		InitView ();
	}

	protected void BtnClick(GameObject goObj)
	{
		switch (goObj.name) {

			// The friend's name is stored on the list panel before the packet goes out, so the
			// panel's delete-response handler can show it in its tip. The panel reference is set
			// only for friend-list rows.
			case "delete":
				if(model.friendPanel != null)
					model.friendPanel.strNameDeleteChildFriendBar = model.unit.name;
				FriendDelFriendPacket packetDelFriend = new FriendDelFriendPacket ();
				packetDelFriend.data.id = model.unit.id;
				GameMain.Instance.Send (packetDelFriend);
				break;
			case "privatechat":
				ChatRole privateVo = new ChatRole ();
				privateVo.rid = model.unit.id;
				privateVo.region = model.unit.region;
				privateVo.name = model.unit.name;
				Messenger.Broadcast_1<ChatRole> (NotiConst.uiLogic_to_private_chat_panel.ToString (), privateVo);
				break;
			// This is skipped while a one-key pass chain is running, so a single request does not
			// go out alongside the chain. The apply case below does the same for one-key apply.
			case "pass":
				if(!FriendModel.Instance.isOneKeyPass) {
					FriendPassApplyForFriendPacket passApplyPacket = new FriendPassApplyForFriendPacket ();
					passApplyPacket.data.id = model.unit.id;
					GameMain.Instance.Send (passApplyPacket);
				}
				break;
			case "apply":
				if(!FriendModel.Instance.isOneKeyApply) {
					FriendAddFriendPacket applyPacket = new FriendAddFriendPacket ();
					applyPacket.data.id = model.unit.id;
					GameMain.Instance.Send (applyPacket);
				}
				break;
		}
	}

	public void InitView()
	{
		GameTools.ShowSoulQIcon (avatorSp, model.unit.avatarId);
		
		GameTools.ShowHeadFrame (headFrameSp, model.unit.headFrame);

		levelLabel.text = "lv." + model.unit.level;
		nameLabel.text = model.unit.name != null? "" + model.unit.name: "";
		battlePowerLabel.text = "" + model.unit.battlePower;

		// An offLineTime of -1, or a missing stateLabel, leaves the label untouched. Otherwise the
		// entered state wins; after that, 0 picks text 4010, a value above 100 picks 4011, and for
		// example 5 gives text 4012 formatted with "5".
		if (stateLabel != null && model.unit.offLineTime != -1) {
			if(model.unit.friendState == LOGIN_SYNC.N_CUSTOM_ENTERSTATE) {
				stateLabel.text = GameTools.GetErrCodeText (4009);
			} else {
				if (model.unit.offLineTime == 0) {
					stateLabel.text = GameTools.GetErrCodeText (4010);
				} else if (model.unit.offLineTime > 100) {
					stateLabel.text = GameTools.GetErrCodeText (4011);
				} else {
					stateLabel.text = GameTools.GetErrCodeText (4012, "" + model.unit.offLineTime);
				}
			}
		}
	}
}
