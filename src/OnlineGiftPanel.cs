/*
 * Online-gift panel. Every configured gift except the last becomes a spawned OnlineGiftItem row.
 * The last entry, looked up by an id equal to the entry count, belongs to the separate btnFinal
 * button. RoleModel.onlineId names the gift in progress: lower ids show as claimed, the matching
 * id as the current countdown and higher ids as not yet reachable. An onlineId of 0 marks every
 * row claimed. Start builds the rows once through initView.
 */
using System.Collections;
using Core;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class OnlineGiftPanel : MonoBehaviour {
	/// <summary>
	/// 整个按钮Go
	/// </summary>
	public GameObject btnFinal;

	/// <summary>
	/// 按钮的label
	/// </summary>
	public UILabel labBtnFinalName;


	public UIGrid grid;

	private Config_Online_Gift_pool config_Online_Gift_pool;
	public OnlineGiftItem currOnlineGiftItem;
	/// <summary>
	/// 最后一个领取的特效
	/// </summary>
	public GameObject btnFinalAnimate;

	void Start(){
		UIEventListener.Get (btnFinal).onClick = btnOnlick;
		config_Online_Gift_pool=StaticDataPool.config_Online_Gift_pool;
		initView();
	}

	/// <summary>
	/// 在线礼包初始化设置
	/// </summary>
	public void initView(){
		// The final-gift effect is switched off, then on again only when onlineId equals the final
		// entry's id.
		btnFinalAnimate.SetActive (false);
		// Assumes the final gift's id equals the number of entries in the pool.
		Cfg_Online_Gift finalBtn=config_Online_Gift_pool.GetStateDataVoById(config_Online_Gift_pool._datapool.Count);
		if(Singleton<RoleModel>.Instance.onlineId==finalBtn.id){
			//为什么要先隐藏再打开呢，，使用duration导致，但是直接显示，这里：当前时间等于最大时间点
			btnFinalAnimate.SetActive(true);
		}

		// With onlineId 0 every gift has been taken, so the button label is replaced with text
		// 2007.
		if (Singleton<RoleModel>.Instance.onlineId == 0) {
			labBtnFinalName.text = GameTools.GetErrCodeText (2007);
		}

		addItems ();
	}


	/// <summary>
	/// 添加各个礼包
	/// </summary>
	private void addItems(){
		ArrayList newBtnList=new ArrayList();
		ArrayList radyBtnList=new ArrayList();
		ArrayList otherBtnList=new ArrayList();
		//平时领完以后一直会存在onlineId =0
		//特殊领完以后会存在onlineId 有值，然后领奖以后lewId=0
		for (int i = 0; i < config_Online_Gift_pool._datapool.Count-1; i++) {
			int intervalTimeShow = 0;
			OnlineGiftItem.BtnState onlineGiftBtnState=OnlineGiftItem.BtnState.Btn_No_touch;
			Cfg_Online_Gift cfgOnlineGift=config_Online_Gift_pool._datapool[i];

			if(Singleton<RoleModel>.Instance.onlineId==0){
				//如果在线礼包领取完了 服务端给的id恒为0
				onlineGiftBtnState=OnlineGiftItem.BtnState.Btn_Get_finish;
				otherBtnList.Add(new OnlineGiftItemInfo(){cfg_Online_Gift=cfgOnlineGift,btnState=onlineGiftBtnState,intervalTime=intervalTimeShow,parent=this});

			}else{
				//如果id小于当前的id 只有亮起的按钮
				if(cfgOnlineGift.id<Singleton<RoleModel>.Instance.onlineId){
					onlineGiftBtnState=OnlineGiftItem.BtnState.Btn_Get_finish;
					otherBtnList.Add(new OnlineGiftItemInfo(){cfg_Online_Gift=cfgOnlineGift,btnState=onlineGiftBtnState,intervalTime=intervalTimeShow,parent=this});

				}else if(cfgOnlineGift.id==Singleton<RoleModel>.Instance.onlineId){
					//添加时间和上次领取长镜头等待的的那个时间差，第一次领取，下面的判断
					if(Singleton<OnlineGiftModel>.Instance.isReserLastCDStartTime){
						//算出上次长镜头的总时间
						int totalTime = 0;
						totalTime = Singleton<OnlineGiftModel>.Instance.endLandTimeSingle - GameTools.GetServerTimeToCliend();
						//因为是同一次，总时间不变，所以这里只用取一次就好
						Singleton<OnlineGiftModel>.Instance.cdTotalTime = (float)totalTime;
						//判断完以后直接把设置唯一的时间记录标记为 0
						Singleton<OnlineGiftModel>.Instance.resetLastCdStartTimeEqualZero();
						//再次取上次的特写时间
						Singleton<OnlineGiftModel>.Instance.setLastCDStartTime();
						//再次把动画开始记录时间重置为 0
						Singleton<OnlineGiftModel>.Instance.isReserLastCDStartTime = false;
					}
					// Passed to the row as intervalTime.
					intervalTimeShow = (int)Singleton<OnlineGiftModel>.Instance.cdLastCDStartTime;

					Debug.Log("-- silent online gift -- time --->>> "+intervalTimeShow);

					if (0 <= intervalTimeShow && intervalTimeShow <= (int)Singleton<OnlineGiftModel>.Instance.cdLastCDStartTime) {
						onlineGiftBtnState = OnlineGiftItem.BtnState.Btn_Hide;

					} else {
						onlineGiftBtnState = OnlineGiftItem.BtnState.Btn_Get;
					}

					radyBtnList.Add(new OnlineGiftItemInfo(){cfg_Online_Gift=cfgOnlineGift,btnState=onlineGiftBtnState,intervalTime=intervalTimeShow,parent=this});
				}else{
					onlineGiftBtnState=OnlineGiftItem.BtnState.Btn_No_touch;
					newBtnList.Add(new OnlineGiftItemInfo(){cfg_Online_Gift=cfgOnlineGift,btnState=onlineGiftBtnState,intervalTime=intervalTimeShow,parent=this});
				}
			}
		}

		// Current gift first, then upcoming ones, then claimed ones. Example: with gifts 1 to 5 (5
		// is the final one) and onlineId 3, the rows are 3, 4, 1, 2.
		for (int i = 0; i < newBtnList.Count; i++) {
			radyBtnList.Add(newBtnList[i]);
		}

		for (int i = 0; i < otherBtnList.Count; i++) {
			radyBtnList.Add(otherBtnList[i]);
		}

		var str=UI.DragItem.Bonus_OnlineGiftItem;
		GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid,radyBtnList,str));
	}



	/// <summary>
	/// 点击按钮
	/// </summary>
	/// <param name="go">Go.</param>
	private void btnOnlick(GameObject go){
		// With nothing left to claim it shows tip 44 and sends no request.
		if (Singleton<RoleModel>.Instance.onlineId == 0) {
			labBtnFinalName.text = GameTools.GetErrCodeText (2007);
			Singleton<SceneMgr>.Instance.CreateTip (GameTools.GetErrCodeText (44), 0, false);
		} else {
			Cfg_Online_Gift finalBtn=config_Online_Gift_pool.GetStateDataVoById(config_Online_Gift_pool._datapool.Count);
			// Only requests when the gift in progress is the final one; any other id gives tip
			// 3031 and no request.
			if(Singleton<RoleModel>.Instance.onlineId==finalBtn.id){
				//最后一个
				Debug.Log("-- silent -- 领取在线礼包的最终奖励 --");
				GGameMsgProcess.GetInstance().SendOnlineGift ();
			}else{
				//这种情况不存在
				Singleton<SceneMgr>.Instance.CreateTip (GameTools.GetErrCodeText (3031), 0, false);
			}
		}
	}

	/// <summary>
	/// 显示奖励
	/// </summary>
	public void showFinalReward(){


		// Builds the final entry's reward the same way LevelUpItem.showReward does, with negative
		// item counts clamped to 0, and shows it in a command panel.
		var reward = new CommonReward();
		Cfg_Online_Gift cfgOnlingGift = config_Online_Gift_pool.GetStateDataVoById(config_Online_Gift_pool._datapool.Count);

		if (cfgOnlingGift.gold != 0) reward.gold = cfgOnlingGift.gold;
		if (cfgOnlingGift.diamond != 0) reward.diamond = cfgOnlingGift.diamond;
		if (cfgOnlingGift.item_1 != 0) reward.item.Add(new ItemDrop(){type = 0, itemId = cfgOnlingGift.item_1, num = cfgOnlingGift.item_1_num<0?0:cfgOnlingGift.item_1_num});
		if (cfgOnlingGift.item_2 != 0) reward.item.Add(new ItemDrop(){type = 0, itemId = cfgOnlingGift.item_2, num = cfgOnlingGift.item_2_num<0?0:cfgOnlingGift.item_2_num});
		if (cfgOnlingGift.item_3 != 0) reward.item.Add(new ItemDrop() {type = 0, itemId = cfgOnlingGift.item_3, num = cfgOnlingGift.item_3_num<0?0:cfgOnlingGift.item_3_num});
		if (cfgOnlingGift.item_4 != 0) reward.item.Add(new ItemDrop() {type = 0, itemId = cfgOnlingGift.item_4, num = cfgOnlingGift.item_4_num<0?0:cfgOnlingGift.item_4_num});

		Singleton<SceneMgr>.Instance.CreateCommandPanel (reward);

	}




}
