/*
 * Renders one chat message row and opens the sender's friend-info panel when its button is
 * clicked. InitModel stores the ChatUnit and fills the label at once; Start wires the button. The
 * label text comes from a numbered text template chosen by chat type and by whether the local
 * player sent the message. Notifications show the current server time; other messages show their
 * own time.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
public class ChatBar : DragItemPanel
{

	/// <summary>
	/// Message shown by this row; set by InitModel and read by both the click handler and ShowMsg.
	/// </summary>
	private ChatUnit vo;
	public GameObject SiLiaoBtn;
	public UILabel txtName ;
	public UILabel txtMsg;
	
	
	void Start()
	{
		// Plain assignment replaces any earlier onClick handler on the button, so it has just this
		// one.
		UIEventListener.Get(SiLiaoBtn).onClick = BtnClick;
	}
	
	private void BtnClick(GameObject goObj)
	{
		// System notifications and the player's own messages have no other role to inspect, so the
		// click is ignored for them.
		if (vo.type == ChatType.CHAT_NOTIFICATION || vo.fromRole.rid == Singleton<DataPool>.Instance.acountInfo.rolerId)
			return;
		Messenger.Broadcast_1<ChatRole>(NotiConst.uiLogic_open_friend_info_panel.ToString (), vo.fromRole);
	}
	
	public override void InitModel(object curargs)
	{
		object[] args = (object[])curargs;
		// The cast with as leaves vo null if args[0] is not a ChatUnit, and ShowMsg would then
		// fail on vo.tm.
		vo = args[0] as ChatUnit;
		
		ShowMsg();
	}
	
	private void ShowMsg()
	{
		MyDateTime dayTime = new MyDateTime(vo.tm);
		// Builds "hour:minute" with the minute padded to two digits but the hour not padded, e.g.
		// Hour 9, Minute 5 gives "9:05" and Minute 42 gives "9:42".
		string time = FixTool.GetArrStringToString (new string[]{dayTime.time.Hour+ ":"+(dayTime.time.Minute<10?"0"+dayTime.time.Minute:""+dayTime.time.Minute)});
		switch(vo.type)
		{
		case ChatType.CHAT_WORLD: //世界聊天
			// Own messages use a template without a sender name; others' messages add
			// fromRole.name between time and text.
			if(vo.fromRole.rid == Singleton<DataPool>.Instance.acountInfo.rolerId)
				txtName.text = GameTools.GetErrCodeText(8049, new string[]{ time, vo.message });
			else
				txtName.text = GameTools.GetErrCodeText(8050, new string[]{ time , vo.fromRole.name , vo.message});
			break;
		case ChatType.CHAT_PRIVATE: //密聊
			// For private chat the own-message template names the recipient (toRole) rather than
			// the sender.
			if(vo.fromRole.rid == Singleton<DataPool>.Instance.acountInfo.rolerId)
				txtName.text = GameTools.GetErrCodeText(8051, new string[]{ time, vo.toRole.name , vo.message});
			else
				txtName.text = GameTools.GetErrCodeText(8052, new string[]{ time, vo.fromRole.name , vo.message});
			break;
		case ChatType.CHAT_GUILD: //公会聊天
			if(vo.fromRole.rid == Singleton<DataPool>.Instance.acountInfo.rolerId)
				txtName.text = GameTools.GetErrCodeText(8047, new string[]{ time, vo.message });
			else
				txtName.text = GameTools.GetErrCodeText(8048, new string[]{ time ,vo.fromRole.name , vo.message});
			break;
		case ChatType.CHAT_NOTIFICATION: //提示
			// Notifications are stamped with the current server time, not vo.tm, using the same
			// padded "H:mm" format.
			System.DateTime d1 = GameTools.GetDateTimeFromServerTime();
			string time1 = FixTool.GetArrStringToString(new string[]{d1.Hour + ":"+(d1.Minute<10?"0"+d1.Minute:""+d1.Minute)});
			txtName.text = GameTools.GetErrCodeText (8053, new string[]{ time1, vo.message});
			break;
		}
	}
}
