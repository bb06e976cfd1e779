/*
 * A row in the guild message list. InitModel decides which list the row belongs to from the
 * player's union_id: no union gives the player's own messages, and otherwise the guild's messages.
 * It rewires the three buttons and renders the text. InitView switches first on that type and then
 * on message_type to choose texts and visible buttons. BtnClick maps button names to apply or
 * handle-application requests.
 */
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;
using System;

public class MessagerListItem :  DragItemPanel {
	public MessageUnit model;
	public MessagerType type;
	public UILabel messagerLab1;
	public UILabel messagerLab2;
	public UIButton cancleApplyBtn;
	public UIButton joinBtn;
	public UIButton rejectBtn;
	// Use this for initialization
	void Start () {
	}
	
	public override void InitModel (object curargs)
	{
		model = (MessageUnit)curargs;
		// union_id 0 means the player has no union, so the row is treated as the player's own
		// message.
		type = Singleton<DataPool>.Instance.roleInfo.union_id==0?MessagerType.Mine_Message:MessagerType.Guild_Message;
		// Handlers are removed before being added, so reusing this item for another message does
		// not stack duplicate BtnClick calls.
		UIEventListener.Get(cancleApplyBtn.gameObject).onClick-=BtnClick;
		UIEventListener.Get(joinBtn.gameObject).onClick-=BtnClick;
		UIEventListener.Get(rejectBtn.gameObject).onClick-=BtnClick;
		UIEventListener.Get(cancleApplyBtn.gameObject).onClick+=BtnClick;
		UIEventListener.Get(joinBtn.gameObject).onClick+=BtnClick;
		UIEventListener.Get(rejectBtn.gameObject).onClick+=BtnClick;
		InitView();
	}

	protected void BtnClick(GameObject goObj){
		// Guild messages are answered by accepting or rejecting with the message id. Personal
		// messages instead go through SendApplyMessage with the union id and message id, and
		// cancel and reject both send false.
		if(type==MessagerType.Guild_Message){
			switch(goObj.name){
			case "rejectBtn":
				GGameMsgProcess.GetInstance().SendHandApplyMessage(model.id,false);
				break;
			case "tongyiBtn":
				GGameMsgProcess.GetInstance().SendHandApplyMessage(model.id,true);
				break;
			}
		}else{
			switch(goObj.name){
			case "quxiaoBtn":
				GGameMsgProcess.GetInstance().SendApplyMessage(model.union_id,false,model.id);
				break;
			case "rejectBtn":
				GGameMsgProcess.GetInstance().SendApplyMessage(model.union_id,false,model.id);
				break;
			case "tongyiBtn":
				GGameMsgProcess.GetInstance().SendApplyMessage(model.union_id,true,model.id);
				break;
			}
		}
	}
	
	/// <summary>
	/// Each case sets both labels and all three buttons, so a reused row shows no leftovers. A
	/// message_type not listed here changes nothing.
	/// </summary>
	public void InitView(){
		switch(type){
		case MessagerType.Mine_Message:
			switch(model.message_type){
			case 1:
				messagerLab1.text = GameTools.GetErrCodeText(2147,model.union_or_role_name);
				messagerLab2.text = "";
				// Type 1 is the only personal case with the cancel button, and type 4 is the only
				// one with both accept and reject.
				cancleApplyBtn.gameObject.SetActive(true);
				joinBtn.gameObject.SetActive(false);
				rejectBtn.gameObject.SetActive(false);
				break;
			case 2:
				messagerLab1.text = GameTools.GetErrCodeText(2148,model.union_or_role_name);
				messagerLab2.text = "";
				cancleApplyBtn.gameObject.SetActive(false);
				joinBtn.gameObject.SetActive(false);
				rejectBtn.gameObject.SetActive(false);
				break;
			case 3:
				messagerLab1.text = GameTools.GetErrCodeText(2147,model.union_or_role_name);
				messagerLab2.text = GameTools.GetErrCodeText(2149);
				cancleApplyBtn.gameObject.SetActive(false);
				joinBtn.gameObject.SetActive(false);
				rejectBtn.gameObject.SetActive(false);
				break;
			case 4:
				messagerLab1.text = GameTools.GetErrCodeText(2150,model.union_or_role_name);
				messagerLab2.text = "";
				cancleApplyBtn.gameObject.SetActive(false);
				joinBtn.gameObject.SetActive(true);
				rejectBtn.gameObject.SetActive(true);
				break;
			case 5:
				messagerLab1.text = GameTools.GetErrCodeText(2151,model.message_value,model.union_or_role_name);
				messagerLab2.text = "";
				cancleApplyBtn.gameObject.SetActive(false);
				joinBtn.gameObject.SetActive(false);
				rejectBtn.gameObject.SetActive(false);
				break;
			case 6:
				DateTime _dateTime = GameTools.GetDateTimeFromNeedServerTime(model.message_create_time);
				// The date is built without zero padding, so day 5 of month 3 renders as year-3-5.
				messagerLab1.text = GameTools.GetErrCodeText(3117,FixTool.GetArrStringToString(new string[]{_dateTime.Year.ToString(),"-",_dateTime.Month.ToString(),"-",_dateTime.Day.ToString()}));
				messagerLab2.text = "";
				cancleApplyBtn.gameObject.SetActive(false);
				joinBtn.gameObject.SetActive(false);
				rejectBtn.gameObject.SetActive(false);
				break;
			}
			break;
		case MessagerType.Guild_Message:
			switch(model.message_type){
			case 1:
				messagerLab1.text = GameTools.GetErrCodeText(2153,model.union_or_role_name);
				messagerLab2.text = "";
				cancleApplyBtn.gameObject.SetActive(false);
				// Accept and reject for an incoming application are shown only to members whose
				// union_job is 1 or 2.
				if(Singleton<DataPool>.Instance.roleInfo.union_job==1||Singleton<DataPool>.Instance.roleInfo.union_job==2){
					joinBtn.gameObject.SetActive(true);
					rejectBtn.gameObject.SetActive(true);
				}else{
					joinBtn.gameObject.SetActive(false);
					rejectBtn.gameObject.SetActive(false);
				}
				break;
			case 2:
				messagerLab1.text = GameTools.GetErrCodeText(2154,model.union_or_role_name);
				messagerLab2.text = "";
				cancleApplyBtn.gameObject.SetActive(false);
				joinBtn.gameObject.SetActive(false);
				rejectBtn.gameObject.SetActive(false);
				break;
			case 3:
				messagerLab1.text = GameTools.GetErrCodeText(2155,model.union_or_role_name);
				messagerLab2.text = "";
				cancleApplyBtn.gameObject.SetActive(false);
				joinBtn.gameObject.SetActive(false);
				rejectBtn.gameObject.SetActive(false);
				break;
			case 4:
				messagerLab1.text = GameTools.GetErrCodeText(2156,model.union_or_role_name);
				messagerLab2.text = "";
				cancleApplyBtn.gameObject.SetActive(false);
				joinBtn.gameObject.SetActive(false);
				rejectBtn.gameObject.SetActive(false);
				break;
			case 5:
				// message_value must be an integer, or int.Parse throws. A negative value picks
				// text 2157 and a non-negative one picks 2158, and the job name uses the absolute
				// value, so "-2" and "2" both name job 2.
				int.Parse(model.message_value);
				if(int.Parse(model.message_value)<0)
					messagerLab1.text = GameTools.GetErrCodeText(2157,model.union_or_role_name,
					                                             Singleton<DataPool>.Instance.getGuildJobName(Math.Abs(int.Parse(model.message_value))));
				else
					messagerLab1.text = GameTools.GetErrCodeText(2158,model.union_or_role_name,
					                                             Singleton<DataPool>.Instance.getGuildJobName(Math.Abs(int.Parse(model.message_value))));
				messagerLab2.text = "";
				cancleApplyBtn.gameObject.SetActive(false);
				joinBtn.gameObject.SetActive(false);
				rejectBtn.gameObject.SetActive(false);
				break;
			case 6:
				messagerLab1.text = GameTools.GetErrCodeText(2159,model.message_value);
				messagerLab2.text = "";
				cancleApplyBtn.gameObject.SetActive(false);
				joinBtn.gameObject.SetActive(false);
				rejectBtn.gameObject.SetActive(false);
				break;
			case 7:
				messagerLab1.text = GameTools.GetErrCodeText(2152,model.message_value);
				messagerLab2.text = "";
				cancleApplyBtn.gameObject.SetActive(false);
				joinBtn.gameObject.SetActive(false);
				rejectBtn.gameObject.SetActive(false);
				break;
			case 8:
				// Value "1" selects text 3107, and any other integer selects 3108.
				messagerLab1.text = GameTools.GetErrCodeText(int.Parse(model.message_value)==1?3107:3108, model.union_or_role_name);
				messagerLab2.text = "";
				cancleApplyBtn.gameObject.SetActive(false);
				joinBtn.gameObject.SetActive(false);
				rejectBtn.gameObject.SetActive(false);
				break;
			case 9:
                {
                    // message_value is split on commas and needs at least three fields. If the
                    // third is positive, text 2172 gets all three, so "a,b,5" uses 2172; otherwise
                    // text 2186 gets only the first two. The time here has a line break between
                    // date and clock.
                    string[] _changeValue = model.message_value.Split(","[0]);
                    string _createTime = GameTools.GetDateTimeFromNeedServerTime(model.message_create_time).ToString("yyyy-MM-dd\nHH:mm") ;
                    if (int.Parse(_changeValue[2]) > 0)
                        messagerLab1.text = GameTools.GetErrCodeText(2172, _createTime, _changeValue[0], _changeValue[1], _changeValue[2]);
                    else
                        messagerLab1.text = GameTools.GetErrCodeText(2186, _createTime, _changeValue[0], _changeValue[1]);
                    messagerLab2.text = "";
                    cancleApplyBtn.gameObject.SetActive(false);
                    joinBtn.gameObject.SetActive(false);
                    rejectBtn.gameObject.SetActive(false);
                }
				break;
			case 10:
                {
                    // Here two fields are needed. A positive second field selects 2171 with both
                    // fields, and zero or less selects 2187 with the first field only. The time
                    // stays on one line.
                    string[] _changeValue = model.message_value.Split(","[0]);
                    string _createTime = GameTools.GetDateTimeFromNeedServerTime(model.message_create_time).ToString("yyyy-MM-dd HH:mm");
                    if (int.Parse(_changeValue[1]) > 0)
                        messagerLab1.text = GameTools.GetErrCodeText(2171, _createTime, _changeValue[0], _changeValue[1]);
                    else
                        messagerLab1.text = GameTools.GetErrCodeText(2187, _createTime, _changeValue[0]);
                    messagerLab2.text = "";
                    cancleApplyBtn.gameObject.SetActive(false);
                    joinBtn.gameObject.SetActive(false);
                    rejectBtn.gameObject.SetActive(false);
                }
				break;
			}
			break;
		}
	}
}
/// <summary>
/// Holds a MessagerType together with a MessageUnit.
/// </summary>
public class messagerVo{
	public MessagerType type;
	public MessageUnit unit;
}
