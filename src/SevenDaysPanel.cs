/*
 * Builds the seven-day login reward list. SevenDaysPanel loads the config pool and requests reward
 * status on Start. In initView it sorts each config row into unreached, claimable or claimed by
 * comparing its required day count with the login days in sevenLandRewardModel. It spawns one
 * SevenDaysItem per row with a SevenDaysItemInfo carrying that state. An item shows its reward
 * and, on click, records itself on the panel and sends a claim request.
 */
using System.Collections;
using Core;
using UnityEngine;
using com.torlebex.xxjn.proto;
/// <summary>
/// Argument bundle that SevenDaysPanel.initView hands to each SevenDaysItem.InitModel.
/// </summary>
public class SevenDaysItemInfo {
	public Cfg_Seven_Days cfg_Seven_Days;
	public SevenDaysItem.BtnState btnState;
	public SevenDaysPanel parent;
}


public class SevenDaysItem:DragItemPanel {
	public GameObject btnGet;
	public GameObject btnFinal;

	/// <summary>
	/// 天数")文本
	/// </summary>
	public UILabel labTimeCondition;

	/// <summary>
	/// 格子们
	/// </summary>
	public UIGrid grid;

	/// <summary>
	/// cfg表信息
	/// </summary>
	public Cfg_Seven_Days cfgSevenDays;

	/// <summary>
	/// 按钮状态
	/// </summary>
	private BtnState btnState;
	private SevenDaysPanel sevenDaysPanel;
	public enum BtnState{
		Btn_No_touch,
		Btn_Get,
		Btn_Get_finish
	}
	public override void InitModel(object curargs)
	{
		// The argument must be a SevenDaysItemInfo; any other type makes the cast throw.
		SevenDaysItemInfo sevenDaysItemInfo=(SevenDaysItemInfo)curargs;
		cfgSevenDays = sevenDaysItemInfo.cfg_Seven_Days;
		btnState = sevenDaysItemInfo.btnState;
		sevenDaysPanel = sevenDaysItemInfo.parent;
		initView();
	}

	/// <summary>
	/// 初始化界面
	/// </summary>
	public void initView(){
		UIEventListener.Get(btnGet).onClick = btnOnClick;
		//开始初始化
		initLabel();
		initBtnState();
		showReward();
		
	}

	/// <summary>
	/// 设置label
	/// </summary>
	private void initLabel(){
		labTimeCondition.text = GameTools.GetErrCodeText(3032,cfgSevenDays.time.ToString());
	}

	/// <summary>
	/// 设置按钮状态
	/// </summary>
	private void initBtnState(){
		// Both buttons are hidden first, so a state outside the switch leaves neither shown.
		btnFinal.SetActive (false);
		btnGet.SetActive (false);
		switch (btnState) {
		case BtnState.Btn_No_touch:
			btnFinal.SetActive (false);
			btnGet.SetActive (true);

			// Unreached rows still show the get button, but with its collider off and greyed out
			// so it cannot be clicked.
			btnGet.GetComponent<Collider>().enabled=false;
			NGUITools.SetButtonStateGreyDisabled(btnGet.GetComponent<UIButton>());
			break;
		case BtnState.Btn_Get:
			btnFinal.SetActive (false);
			btnGet.SetActive (true);
			break;
		case BtnState.Btn_Get_finish:
			btnFinal.SetActive (true);
			btnGet.SetActive (false);
			break;
		}
	}

	/// <summary>
	/// 显示奖励
	/// </summary>
	/// <param name="p">If set to <c>true</c> p.</param>
	public void showReward( bool p=false){
		if(cfgSevenDays==null)return;
		CommonReward reward = new CommonReward();//奖池类型例如：：7日三星将领获得1个 这个是【3星将领】的物品对象，calss:database:ItemPool
		// Only non-zero fields are added; negative item counts are clamped to 0. The reward is
		// shown in the item's grid by default, or opened as a command panel when p is true.
		if (cfgSevenDays.gold != 0) reward.gold = cfgSevenDays.gold;
		if (cfgSevenDays.diamond != 0) reward.diamond = cfgSevenDays.diamond;
		if (cfgSevenDays.item_1 != 0) reward.item.Add(new ItemDrop(){type = 0, itemId = cfgSevenDays.item_1, num = cfgSevenDays.item_1_num<0?0:cfgSevenDays.item_1_num});
		if (cfgSevenDays.item_2 != 0) reward.item.Add(new ItemDrop(){type = 0, itemId = cfgSevenDays.item_2, num = cfgSevenDays.item_2_num<0?0:cfgSevenDays.item_2_num});
		if (cfgSevenDays.item_3 != 0) reward.item.Add(new ItemDrop() {type = 0, itemId = cfgSevenDays.item_3, num = cfgSevenDays.item_3_num<0?0:cfgSevenDays.item_3_num});
		if (cfgSevenDays.item_4 != 0) reward.item.Add(new ItemDrop() {type = 0, itemId = cfgSevenDays.item_4, num = cfgSevenDays.item_4_num<0?0:cfgSevenDays.item_4_num});

		if(!p)GameTools.ShowCommonReward(grid, reward);
		else{
			Singleton<SceneMgr>.Instance.CreateCommandPanel(reward);
		}

	}

	private void btnOnClick(GameObject go){
		// The item records itself as the panel's currSevenDaysItem before sending the claim for
		// its config id.
		sevenDaysPanel.currSevenDaysItem = this;
		GGameMsgProcess.GetInstance().SendSevenLandReward(cfgSevenDays.id);
	}

}

public class SevenDaysPanel:MonoBehaviour {
	/// <summary>
	/// 显示聚合
	/// </summary>
	public UIGrid grid;

	/// <summary>
	/// 数据库数据
	/// </summary>
	private Config_Seven_Days_pool config_Seven_Days_pool;
	public SevenDaysItem currSevenDaysItem;

	void Start(){
		// initView relies on config_Seven_Days_pool being set here; calling it before Start would
		// dereference null.
		config_Seven_Days_pool = StaticDataPool.config_Seven_Days_pool;
		GGameMsgProcess.GetInstance().SendGetSevenLandReward();
	}

	public void initView(){
		ArrayList listNoTouchBtn=new ArrayList();
		ArrayList listCanGetBtn=new ArrayList();
		ArrayList listGettedBtn=new ArrayList();
		for(int i=0;i<config_Seven_Days_pool._datapool.Count;i++){
			var cfgvo=config_Seven_Days_pool._datapool[i];

			var time=cfgvo.time;
			// A row is reached when its time is at most landDays; for example, with landDays 3 a
			// row with time 4 is unreached.
			if(time>Singleton<DataPool>.Instance.sevenLandRewardModel.landDays){
				listNoTouchBtn.Add(new SevenDaysItemInfo(){btnState=SevenDaysItem.BtnState.Btn_No_touch,cfg_Seven_Days=cfgvo,parent=this});

			}else{
				// Claim status is read from listSevenLandReward at the same index as the config
				// row, so both lists must share order and length.
				if (Singleton<DataPool>.Instance.sevenLandRewardModel.listSevenLandReward[i].buy == 1)
					listGettedBtn.Add(new SevenDaysItemInfo(){
						btnState = SevenDaysItem.BtnState.Btn_Get_finish,
						cfg_Seven_Days = cfgvo,
						parent=this
					});
				else{
					listCanGetBtn.Add(new SevenDaysItemInfo(){
						btnState = SevenDaysItem.BtnState.Btn_Get,
						cfg_Seven_Days = cfgvo,
						parent=this
					});
				}
			}
		}
		//循环添加按钮数据到listbtnData
		for(int i=0;i<listNoTouchBtn.Count;i++){
			// Final order is claimable rows, then unreached, then claimed, each kept in config
			// order.
			listCanGetBtn.Add(listNoTouchBtn[i]);
		}

		for(int i=0;i<listGettedBtn.Count;i++){
			listCanGetBtn.Add(listGettedBtn[i]);
		}

		//生成aniBtnItem对象
		var str=UI.DragItem.Bonus_SevenDaysItem;
		GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid,listCanGetBtn,str));
	}


}
