/*
 * A row in the guild member list. InitModel takes a UnionMemberUnit and fills in its name, level,
 * power, donation, online state and job. The operate button stores the member in the guild model
 * and opens the operate panel, and Click hands the member to the member info panel. The three Send
 * methods ask the server to change this member's job with codes 1, 2 or 0.
 */
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;

public class MemberListItem :  DragItemPanel {
	public UnionMemberUnit model;
	public UILabel nameLab;
	public UILabel levelLab;
	public UILabel zhanliLab;
	public UILabel jobLab;
	public UILabel donateLab;
	public UILabel onlineStateLab;
	public UIButton caozuoBtn;

	// Use this for initialization
	void Start () {
	}
	
	public override void InitModel (object curargs)
	{
		model = (UnionMemberUnit)curargs;
		UIEventListener.Get(caozuoBtn.gameObject).onClick+=BtnClick;
		InitView();
	}

	protected void BtnClick(GameObject goObj){
		string _name = goObj.name;
		// Only the button named "caozuo" acts; any other sender is ignored.
		if(_name!="caozuo")return;
		Singleton<DataPool>.Instance.mGuildManager.mGuildModel.memberUnit = model;
		GameTools.OpenPanelID(PANEL_ID.Guild_Member_Operate_panel);
	}

	public void Click(GameObject goObj){
		// Using "as" leaves _panel null if the entry is not a GuildMemberInfoPanel; memberInfo is
		// then skipped and the panel is still opened.
		GuildMemberInfoPanel _panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Member_Info_Panel] as GuildMemberInfoPanel;
		if(_panel!=null)
		_panel.memberInfo = model;
		GameTools.OpenPanelID(PANEL_ID.Guild_Member_Info_Panel);
	}
	
	public void InitView(){
		// A null name shows as empty text.
		nameLab.text = model.name??"";
		levelLab.text = model.level+"";
		zhanliLab.text = model.battle_power+"";
		donateLab.text = model.donate.ToString();
		// An offline_time of 0 selects text 4009, and any other value selects text 3083.
		int _state = (model.offline_time==0?4009:3083);
		onlineStateLab.text = GameTools.GetErrCodeText(_state);
		jobLab.text = Singleton<DataPool>.Instance.getGuildJobName(model.job);
		caozuoBtn.gameObject.SetActive(true);
		// The operate button is hidden on the local player's own row.
		if(model.id==Singleton<DataPool>.Instance.acountInfo.rolerId)caozuoBtn.gameObject.SetActive(false);
	}

	/// <summary>
	/// The object parameter is unused and only matches a callback that takes one object, like the
	/// confirm delegate used elsewhere.
	/// </summary>
	public void SendUpJobMessage(object obj){
		GGameMsgProcess.GetInstance().sendChangeMemberJobMessage(model.id,1);
	}

	public void SendDownJobMessage(object obj){
		GGameMsgProcess.GetInstance().sendChangeMemberJobMessage(model.id,2);
	}

	public void SendExitMessage(object obj){
		GGameMsgProcess.GetInstance().sendChangeMemberJobMessage(model.id,0);
	}
}
