/*
 * A row in the guild list. InitModel takes a SimpleUnionUnit, wires the apply and join buttons to
 * BtnClick, and fills the labels. Which action control is visible depends first on whether the
 * player already belongs to a union, then on the row's state code. Clicks are dispatched by the
 * GameObject name of the button and end in GGameMsgProcess.SendApplyMessage.
 */
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;

public class GuildListItem :  DragItemPanel {
	public SimpleUnionUnit model;
	public UILabel guildNameLab;
	public UILabel ateventNameLab;
	public UILabel levelLab;
	public UILabel personNumLab;
	public UILabel zhanliLab;
	public UILabel showLab;
	public UIButton applyBtn;
	public UIButton alreadyApplyBtn;
	public UIButton joinBtn;
	
	// Use this for initialization
	void Start () {
	}
	
	public override void InitModel (object curargs)
	{
		model = (SimpleUnionUnit)curargs;
		UIEventListener.Get(applyBtn.gameObject).onClick+=BtnClick;
		UIEventListener.Get(joinBtn.gameObject).onClick+=BtnClick;
		InitView();
	}

	protected void BtnClick(GameObject goObj){
		// The clicked button is identified by its GameObject name, so renaming a button in the
		// scene silently disables its case.
		switch(goObj.name){
		case "shenqing":
			// Applying is sent only while the guild has room: 29 of 30 members sends, 30 of 30
			// shows tip 7001 instead.
			if(model.member_num<model.member_maxNum){
				GGameMsgProcess.GetInstance().SendApplyMessage(model.id,true,0);
			}else{
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(7001));
			}
			break;
		case "join":
			// Joining differs from applying by passing the row's message_id in place of 0.
			GGameMsgProcess.GetInstance().SendApplyMessage(model.id,true,model.message_id);
			break;
		}
	}

	public void InitView(){
		guildNameLab.text = model.name.ToString();
		levelLab.text = model.level.ToString();
		personNumLab.text = model.member_num.ToString();
		zhanliLab.text = model.battle_power.ToString();
		// The final member text is count and capacity joined with a slash, for example "12/30".
		personNumLab.text = FixTool.GetArrStringToString(new string[]{model.member_num.ToString(),"/",model.member_maxNum.ToString()});
		ateventNameLab.text = model.owner_name;
		// A nonzero union_id means the player is already in a union, and then every action control
		// on the row is hidden.
		bool isHasGuild = Singleton<DataPool>.Instance.roleInfo.union_id==0?false:true;
		if(isHasGuild){
			applyBtn.gameObject.SetActive(false);
			alreadyApplyBtn.gameObject.SetActive(false);
			showLab.gameObject.SetActive(false);
			joinBtn.gameObject.SetActive(false);
		}else{
			// States 1, 2 and 4 each show exactly one action control. State 3 hides the buttons
			// and writes the level-limit text into showLab. State 5, or any other value, changes
			// nothing, so the controls keep their previous visibility.
			switch(model.state){
			case 1:	//没申请
				applyBtn.gameObject.SetActive(true);
				alreadyApplyBtn.gameObject.SetActive(false);
				showLab.gameObject.SetActive(false);
				joinBtn.gameObject.SetActive(false);
				break;
			case 2:	//已经申请
				applyBtn.gameObject.SetActive(false);
				alreadyApplyBtn.gameObject.SetActive(true);
				showLab.gameObject.SetActive(false);
				joinBtn.gameObject.SetActive(false);
				break;
			case 3:	//限制等级
				applyBtn.gameObject.SetActive(false);
				alreadyApplyBtn.gameObject.SetActive(false);
				showLab.text=GameTools.GetErrCodeText(8120,new string[]{model.limit_level.ToString()});
				joinBtn.gameObject.SetActive(false);
				break;
			case 4:	//可加入
				applyBtn.gameObject.SetActive(false);
				alreadyApplyBtn.gameObject.SetActive(false);
				showLab.text="";
				joinBtn.gameObject.SetActive(true);
				break;
			case 5:	//没有显示
				break;
			}
		}
	}
}
