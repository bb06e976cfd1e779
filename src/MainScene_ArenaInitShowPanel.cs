/*
 * Drives the main arena screen. Enabling hides the "center" content and sends a GetArenaMain
 * request. The arenaMain handler deserializes the reply, records rank and a capped title, reveals
 * the content and calls FreshView, which fills the rank, reward, ticket, attack-count and
 * defence-team widgets and starts countdown timers. While a timer runs, OnUpdate redraws its
 * label. Timer expiry, buying attacks, clearing the cooldown, VIP changes and the refresh button
 * each send a new request, and the screen is rebuilt from that reply. Challenge and
 * adjust-formation clicks fill DataPool.shareFightData and switch the game state to fightStart.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
public class MainScene_ArenaInitShowPanel : PanelUnit {


	/****
	 * al com.torlebex.xxjn.proto.GetArenaMainResponse
	 * ****/
	public com.torlebex.xxjn.proto.GetArenaMainResponse response;

	/// <summary>
	/// These three values are passed to Arena_Rule_Panel when the rules button is clicked. Rank and
	/// title are set from each arenaMain response.
	/// </summary>
	public int rankNoValue;
	public int titleValue;
	public int curAddFrameValue;

	public GameObject back_btn;
	public GameObject recover_btn;
	public GameObject fresh_btn;
	public GameObject reset_btn;
	public GameObject adjust_btn;



	public UILabel battlePower;
	public UILabel rankNo;
	public UILabel highestNo;
	public UILabel rankReward;
	public UILabel noRankReward;
	public UILabel leftAtkNumLabel;
	public UILabel recoverLabel;
	public UILabel challengeVolumeLabel;
	public UILabel labRankRewarditem;
	public UILabel atkCdLabel;
	GameObject cd_bg;

	private UI2DSprite m_playerIcon;

	public UIGrid challengUnitsList;
	public UILabel rankingUpNum;
	public UILabel rewardAddNum;
	public UILabel labRewardAddItemNum;

	public GameObject rankFirst;


	/// <summary>
	/// Set from response.defMatrix in FreshView. OnAdjustFomationBtnClick reads its rsId and
	/// matrix, so adjusting the formation needs a response to have arrived first.
	/// </summary>
	public  com.torlebex.xxjn.proto.SaveDefMatrixRequest curSaveDefendMatrix = null;




	/// <summary>
	/// Each handle is created once and reused. vp_Timer.In binds it to a countdown, OnUpdate checks
	/// Active to decide whether to redraw a label, and OnDisable cancels it.
	/// </summary>
	vp_Timer.Handle updateChallengeCdTimer = new vp_Timer.Handle();
	vp_Timer.Handle updateRecoveryTimer = new vp_Timer.Handle();

	/// <summary>
	/// ShowAreanUnits adds to this list, and each unit's destroy signal removes it again.
	/// </summary>
	public List<ArenaScene_ArenaUnit> challeng_unit_list = new List<ArenaScene_ArenaUnit> ();

	public override void InitWidget ()
	{

		// OnBtnClick dispatches on the clicked GameObject's name, so button object names must
		// match its switch cases.
		foreach (GameObject go in basePanel.btns) {
			UIEventListener.Get (go).onClick += OnBtnClick;
		}
		back_btn = TransformHelper.FindChild (mRoot.transform, "fanghuiB").gameObject;
		fresh_btn = TransformHelper.FindChild (mRoot.transform, "fresh_btn").gameObject;
		reset_btn = TransformHelper.FindChild (mRoot.transform, "reset_btn").gameObject;
		recover_btn = TransformHelper.FindChild (mRoot.transform, "recover_btn").gameObject;
		adjust_btn = TransformHelper.FindChild (mRoot.transform, "tiaozhengB").gameObject;
		UIEventListener.Get (back_btn).onClick += OnBtnClick;
        UIEventListener.Get(fresh_btn).onClick += OnBtnClick;
        UIEventListener.Get(reset_btn).onClick += OnBtnClick;
        UIEventListener.Get(recover_btn).onClick += OnBtnClick;
		UIEventListener.Get(adjust_btn).onClick += OnBtnClick;



        battlePower = TransformHelper.FindChild(mRoot.transform, "zhandouliText").gameObject.GetComponent<UILabel>();
        rankNo = TransformHelper.FindChild(mRoot.transform, "paimingText").gameObject.GetComponent<UILabel>();
        highestNo = TransformHelper.FindChild(mRoot.transform, "lishizuigaoText").gameObject.GetComponent<UILabel>();
        leftAtkNumLabel = TransformHelper.FindChild(mRoot.transform, "shengyuText").gameObject.GetComponent<UILabel>();
        recoverLabel = TransformHelper.FindChild(mRoot.transform, "recover_lab").gameObject.GetComponent<UILabel>();
        challengeVolumeLabel = TransformHelper.FindChild(mRoot.transform, "challengeVolume_lab").gameObject.GetComponent<UILabel>();
        m_playerIcon = TransformHelper.FindChild<UI2DSprite>(mRoot.transform, "playerIcon");

        rankReward = basePanel.label[ 0 ];
        noRankReward = basePanel.label[ 1 ];
        labRankRewarditem = basePanel.label[ 2 ];
        labRewardAddItemNum = basePanel.label[ 3 ];


        // Some widgets are found by full hierarchy path and others by child name. Moving or
        // renaming objects in the prefab makes these lookups fail.
        atkCdLabel = mRoot.transform.Find("center/Right/Sprite/cd_bg/CDText").gameObject.GetComponent<UILabel>();
        cd_bg = TransformHelper.FindChild(mRoot.transform, "cd_bg");
        challengUnitsList = mRoot.transform.Find("center/Right/duishouL").gameObject.GetComponent<UIGrid>();
        rankingUpNum = TransformHelper.FindChild(mRoot.transform, "rankingUpNum").gameObject.GetComponent<UILabel>();
        rewardAddNum = TransformHelper.FindChild(mRoot.transform, "rewardAddNum").gameObject.GetComponent<UILabel>();

        rankFirst = TransformHelper.FindChild(mRoot.transform, "1stCup").gameObject;
	}

	public override void OnEnable ()
	{
		// The center content stays hidden until Response_GetArenaMain_Handler shows it after the
		// reply arrives.
		setPanelState(false);
		/***
		 * 创建获取竞技场信息协议
		 * 并发送
		 * ***/
		GetArenaMainPacket packet = new GetArenaMainPacket();
		GameMain.Instance.Send(packet);
	}

	public override void OnDisable ()
	{
		if (updateChallengeCdTimer.Active)
			updateChallengeCdTimer.Cancel ();
		if (updateRecoveryTimer.Active)
			updateRecoveryTimer.Cancel ();
		// The FightDoorPanel reference is cleared only if that panel exists in the current scene.
		if(Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.FightDoorPanel)){
			FightDoorPanel fightDoorPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightDoorPanel] as FightDoorPanel;
			if(fightDoorPanel!=null)
				fightDoorPanel.curOpenPanelUnit = null;
		}
	}

    protected override void OnAddListener()
    {
		// These handlers are registered here and removed in OnRemoveListener with the same ids.
		GameMain.Instance.evt.AddListener ((int)functionID.arenaMain, Response_GetArenaMain_Handler);
		GameMain.Instance.evt.AddListener ((int)functionID.buyArenAtkNum, Response_BuyArenaAtkNum_Handler);
		GameMain.Instance.evt.AddListener ((int)functionID.clearArenaAtkCd, Response_ClearArenaAtkCd_Handler);

		Singleton<RoleModel>.Instance.vipLevelChangeSignal += OnVipChanged;

    }

    protected override void OnRemoveListener()
    {
		GameMain.Instance.evt.RemoveListener ((int)functionID.arenaMain, Response_GetArenaMain_Handler);
		GameMain.Instance.evt.RemoveListener ((int)functionID.buyArenAtkNum, Response_BuyArenaAtkNum_Handler);
		GameMain.Instance.evt.RemoveListener ((int)functionID.clearArenaAtkCd, Response_ClearArenaAtkCd_Handler);

				Singleton<RoleModel>.Instance.vipLevelChangeSignal -= OnVipChanged;
    }

	public override void OnUpdate ()
	{
		// Labels are redrawn only while their timer handle is active.
		if (updateChallengeCdTimer.Active)
			UpdateChallengeCdTimer ();
		if (updateRecoveryTimer.Active)
			UpdateRecoveryTimer ();
	}

	public void setPanelState(bool isShow){
		mRoot.transform.Find ("center").gameObject.SetActive (isShow);
	}

	public void OnBtnClick(GameObject btn){
		switch (btn.name) {
		case "fanghuiB":
			GameTools.ClosePanelID(PANEL_ID.MainScene_ArenaPanel);
			//此处用于修复通用战斗通过连续响应返回界面导致竞技场界面无法打开的情况
			FightDoorPanel fightDoorPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightDoorPanel] as FightDoorPanel;
			if(fightDoorPanel!=null)
				fightDoorPanel.default_panelId = PANEL_ID.PanelNull;
			break;
		case "fresh_btn":
			OnFreshBtnClick (btn);
			break;
		case "reset_btn":
			OnRestBtnClick (btn);
			break;
		case "recover_btn":
			OnRecoverClick (btn);
			break;
		case "tiaozhengB":
			OnAdjustFomationBtnClick (btn);
			break;
		case "guizheshuomingB":
			Arena_Rule_Panel arenaRulePanel = sceneObj.panels [PANEL_ID.Arena_Rule_Panel] as Arena_Rule_Panel;
			arenaRulePanel.rankNo = rankNoValue;
			arenaRulePanel.title = titleValue;
			arenaRulePanel.curAddFrame = curAddFrameValue;
			arenaRulePanel.Show ();
			break;
		case "paihangbangB":
			// The rank list opens only when the role level reaches const config 5's value.
			// Otherwise that config's desc is shown as a tip.
			CfgConstVo cfgConstVo = StaticDataPool.configConstPool.GetCfgConstVo (5);
			if (Singleton<DataPool>.Instance.roleInfo.level < cfgConstVo.value) {
				//等级文件提示
				Singleton<SceneMgr>.Instance.CreateTip (cfgConstVo.desc);
			} else {
				GameTools.OpenPanelIDManage(PANEL_ID.RankPanel,null);
			}
			break;
		case "BoxCollider":
			Core.GGameMsgProcess.GetInstance ().SendMessageGetArenaTitleRewardPacket ();
			break;
		}
	}

	public void showReward(){
	}

	public void OnFreshBtnClick(GameObject freshBtn){
		/***
		 * 创建获取竞技场信息协议
		 * 并发送
		 * ***/
		GetArenaMainPacket packet = new GetArenaMainPacket();
		// Sends type 1. FreshView skips rebuilding the defence team when the response's type is 1.
		packet.data.type = 1;
		GameMain.Instance.Send(packet);
	}

	public void OnRestBtnClick(GameObject resetBtn){
		int clearCost = 50;
		// The cooldown can be cleared only while the challenge cooldown timer runs, at a fixed
		// cost of 50 diamonds. The balance is checked before the confirm panel opens and again
		// when the player confirms.
		if (updateChallengeCdTimer.Active) {
			int cost = 50;

			if (Singleton<DataPool>.Instance.roleInfo.diamond < cost) {
                // Not enough diamonds: the confirm panel offers GameTools.buyDiamond instead.
                Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2043), cost.ToString()), GameTools.buyDiamond);
			} else {
				//弹出确定框，确定后清除冷却
				Singleton<SceneMgr>.Instance.CreateConfirmPanel (GameTools.GetErrCodeText(8057,clearCost.ToString()), (param) => {
					Debug.Log ("DataPool.Instance.roleInfo.diamond" + Singleton<DataPool>.Instance.roleInfo.diamond);
                        if (Singleton<DataPool>.Instance.roleInfo.diamond < cost)
                        {
                            Debug.Log("钻石不足");
                            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8058,Singleton<DataPool>.Instance.roleInfo.diamond.ToString()));
                        } else
                        {
                            ClearArenaAtkCdPacket packet = new ClearArenaAtkCdPacket();
                            GameMain.Instance.Send(packet);
                        }
                        
                    });
			}
		} else {
            // No cooldown is running, so only message 8059 is shown.
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8059));
		}
	}

	/// <summary>
	/// Buying attacks costs const 11's value in the item whose id is const 10's value. FreshView
	/// labels that item the arena challenge ticket.
	/// </summary>
	public void OnRecoverClick(GameObject recoverbtn){
		CfgConstVo cfgConstVo = StaticDataPool.configConstPool.GetCfgConstVo (11);
		int cost = cfgConstVo.value;

		CfgConstVo cfgchallenge = StaticDataPool.configConstPool.GetCfgConstVo (10);

		//查询配置文件挑战好ID对应的
		ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo (cfgchallenge.value);
		Singleton<SceneMgr>.Instance.CreateConfirmPanel (GameTools.GetErrCodeText(8060,new string[ ]{ cost.ToString (), itemVo.name }), (param) =>  {

			CacheItem tempItem = Singleton<PackageModel>.Instance.GetItemByItemId (cfgchallenge.value);
			// Owning none of the item (a null CacheItem) counts as not enough. On success,
			// Response_BuyArenaAtkNum_Handler requests fresh data.
			if (tempItem == null ||tempItem.num < cost) {
				Debug.Log ("若钻石不足 提示钻石不足");
				Singleton<SceneMgr>.Instance.CreateTip (GameTools.GetErrCodeText(8061,itemVo.name));
			} else {
				BuyArenaAtkNumPacket packet = new BuyArenaAtkNumPacket ();
				GameMain.Instance.Send (packet);
			}

			} 
		);
	}

	public void Onzhanbao_btnClick(GameObject zhanbao_btn){

	}

	public void Onduihuan_btnClick(GameObject duihuan_btn){

	}

	public void Onguizeshuoming_btnClick(GameObject guizeshuoming_btn){

	}

	/// <summary>
	/// Builds a fight setup flagged to save the arena defence matrix. It is seeded with the current
	/// defence matrix and with persistent data made from its rsId and matrix.
	/// </summary>
	public void OnAdjustFomationBtnClick(GameObject adjust_btn){
		DataPool.shareFightData.readyFightModel = new com.lorlatra.battlemodule.ReadyFightModel();
		DataPool.shareFightData.readyFightModel.isDriverByLocal = false;
		DataPool.shareFightData.readyFightModel.isToSaveJJCMatrix = true;
		DataPool.shareFightData.readyFightModel.curDefendMatrix = curSaveDefendMatrix;
		//(将游戏地图ID转为战斗中要求的魔法阵的ID)
		DataPool.shareFightData.readyFightModel.mapIndex = 51;
		DataPool.shareFightData.readyFightModel.SetSelectHeroList(com.lorlatra.battlemodule.FixUtil.getAllSoulType());
        DataPool.shareFightData.readyFightModel.SetSelectMotherShipList();
		DataPool.shareFightData.persistentData = new com.lorlatra.battlemodule.PersistentModel(curSaveDefendMatrix.rsId, "", curSaveDefendMatrix.matrix);
		Singleton<GameStateManager>.Instance.SwitchState (GameStateManager.LevelState.fightStart);

	}



	/// <summary>
	/// Copies the opponent's name, id, rank and each unit's soulId and pos into a new
	/// ReadyFightModel with battleType 2, then loads arena persistent data before starting the
	/// fight.
	/// </summary>
	public void OnChallengeBtnClick(ArenaScene_ArenaUnit challengeBtn){
		DataPool.shareFightData.readyFightModel = new com.lorlatra.battlemodule.ReadyFightModel();
		DataPool.shareFightData.readyFightModel.isDriverByLocal = false;
		DataPool.shareFightData.readyFightModel.enemyName = challengeBtn.arenaUnit.name;
		DataPool.shareFightData.readyFightModel.isToSaveJJCMatrix = false;
		DataPool.shareFightData.readyFightModel.battleType = 2;
		DataPool.shareFightData.readyFightModel.enemyMatrix = new List<com.lorlatra.battlemodule.ReadyFightModel.MatrixUnit>();
		foreach(com.torlebex.xxjn.proto.MatrixUnit tmp in challengeBtn.arenaUnit.unit){
			DataPool.shareFightData.readyFightModel.enemyMatrix.Add(new com.lorlatra.battlemodule.ReadyFightModel.MatrixUnit(){soulId=tmp.soulId,pos=tmp.pos});
		}
		DataPool.shareFightData.readyFightModel.arena_atkId = challengeBtn.arenaUnit.id;
		DataPool.shareFightData.readyFightModel.arena_rankNo = challengeBtn.arenaUnit.rankNo;
		//(将游戏地图ID转为战斗中魔法法阵的ID)
		DataPool.shareFightData.readyFightModel.mapIndex = 51;
		DataPool.shareFightData.readyFightModel.SetSelectHeroList(com.lorlatra.battlemodule.FixUtil.getAllSoulType());
		DataPool.shareFightData.readyFightModel.SetSelectMotherShipList();
		string persistentStr = com.lorlatra.battlemodule.PersistentModel.GetIdentity(com.lorlatra.battlemodule.PersistentModel.Kind.ARENA);
		DataPool.shareFightData.persistentData = GameTools.getPersistInstance(false,persistentStr);

		Singleton<GameStateManager>.Instance.SwitchState (GameStateManager.LevelState.fightStart);
	}

	//显示阵容
	public void FreshView(GetArenaMainResponse response){
		// Widgets are filled in order. The response and defence matrix are stored partway through,
		// and the defence team is built last unless the response's type is 1.
		battlePower.text = response.battlePower.ToString ();

		rankNo.text = ""+response.rankNo;
		mRoot.transform.Find ("center/Right/Sprite").gameObject.SetActive (true);
		fresh_btn.SetActive (true);
		reset_btn.SetActive (true);
		
		int rankingNo=response.rankNo;
		GameTools.ShowSoulQIcon(m_playerIcon, Singleton<RoleModel>.Instance.avatarId);

		// Current and next reward tiers are both looked up from the player's rank.
		CfgArenaRankRewardVo currRankReward = StaticDataPool.arenaRankRewardConfigPool.getCurRankReward(rankingNo);
		CfgArenaRankRewardVo nextRankReward = StaticDataPool.arenaRankRewardConfigPool.getNextRankReward(rankingNo);
        rankReward.text = currRankReward.diamond.ToString();
        rankReward.gameObject.SetActive(true);
		// A current tier with diamond > 0 shows its reward. Otherwise the out-of-list text 2144
		// replaces it.
		if (currRankReward.diamond > 0) {
			noRankReward.gameObject.SetActive(false);
            labRankRewarditem.text = currRankReward.item_num.ToString();
            labRankRewarditem.gameObject.SetActive(true);
			if (currRankReward.item_id != 0) {
				string path = FixTool.GetArrStringToString (ResourcePath.Icon.itemPicPrePath, currRankReward.item_id.ToString ());
			}
		} else {
			//名表外
			noRankReward.text = GameTools.GetErrCodeText(2144);
			noRankReward.gameObject.SetActive(true);
			labRankRewarditem.gameObject.SetActive(false);
		}
        // Tier id 1 hides the next-tier hints. Otherwise they show how far there is to climb: rank
        // 150 with a next tier of id 100 shows 50, and diamond rewards 80 and 50 show 30.
        if (currRankReward.id == 1)
        {
            rankingUpNum.gameObject.SetActive(false);
            rewardAddNum.gameObject.SetActive(false);
            labRewardAddItemNum.gameObject.SetActive(false);
        }
        else {
            rankingUpNum.text = (rankingNo - nextRankReward.id).ToString();
            rewardAddNum.text = (nextRankReward.diamond - currRankReward.diamond).ToString();
            labRewardAddItemNum.text = nextRankReward.item_num.ToString();
            rankingUpNum.gameObject.SetActive(true);
            rewardAddNum.gameObject.SetActive(true);
            labRewardAddItemNum.gameObject.SetActive(true);
            //显示icon
            if (nextRankReward.item_id != 0)
            {
                string path = FixTool.GetArrStringToString(ResourcePath.Icon.itemPicPrePath, nextRankReward.item_id.ToString());
            }
        }

        //竞技场挑战券
        CfgConstVo arenaChallengeCfg = StaticDataPool.configConstPool.GetCfgConstVo(10);//获取竞技场挑战卷的ID
        		//再通过ID链接取获取具体的物品
        CacheItem tmpItem = Singleton<PackageModel>.Instance.GetItemByItemId(arenaChallengeCfg.value);
        // Shows 0 when the player owns no challenge tickets.
        if (tmpItem != null) {
            challengeVolumeLabel.text = tmpItem.num.ToString();
        } else challengeVolumeLabel.text = "0";

        //历史最高 称谓
        int titleCfgValue = response.title > SystemDataContant.maxArenaTitle ? SystemDataContant.maxArenaTitle : response.title;
        highestNo.text = "" + response.highestNo;

        //剩余数量
        int leftAtkNum = response.atkNum;

		//获取当前玩家的VIP等级
        int curRoleVipLv = Singleton<RoleModel>.Instance.vipLv;

		//根据VIP等级获取等级数据
		CfgVipVo curRoleVipConfig = StaticDataPool.configVipPool.GetConfigVipVo(curRoleVipLv);

		//获取竞技场次数
		int maxChallengeNum = curRoleVipConfig.arena_atk_num;

		// Shows remaining over maximum attacks, for example 3/5, with the maximum taken from the
		// VIP level's arena_atk_num.
		leftAtkNumLabel.text = leftAtkNum+"/"+maxChallengeNum;
		
		this.response = response;
		
		curSaveDefendMatrix = response.defMatrix; 

		int atkCd = response.atkCd;
		bool canChallenge = false;
		
		
		// When attacks are full, the recovery countdown is stopped and text 8062 is shown. When
		// they are not full, a positive recoveryTime starts a countdown whose expiry requests new
		// data. A count above the maximum also takes the second branch.
		if (leftAtkNum == maxChallengeNum) {
			if(updateRecoveryTimer.Active)
				updateRecoveryTimer.Cancel();
			recoverLabel.text = GameTools.GetErrCodeText(8062);
		}
		else {
			if (response.recoveryTime > 0) {
				vp_Timer.In (response.recoveryTime, OnTimerComplete, updateRecoveryTimer);
			}
		}

		// Challenges are enabled only when attacks remain and atkCd is 0. For example, 2 attacks
		// with no cooldown enables them, while 0 attacks disables them. Any positive atkCd enables
		// the clear button and starts the countdown, whether or not attacks remain.
		if (leftAtkNum > 0) {
			if (atkCd > 0) {
				canChallenge = false;
				atkCdLabel.gameObject.SetActive(true);
				cd_bg.gameObject.SetActive(true);
				//					//正在CD中，“清除CD”按钮可用
				reset_btn.GetComponent<SetButtonAtate> ().SetState(true);
				vp_Timer.In (atkCd, OnTimerComplete, updateChallengeCdTimer);
			} else {
				canChallenge = true;
				reset_btn.GetComponent<SetButtonAtate>().SetState(false);
				atkCdLabel.gameObject.SetActive(false);
				cd_bg.gameObject.SetActive(false);
			}
		} else {
			canChallenge=false;
			if (atkCd > 0) {
				atkCdLabel.gameObject.SetActive(true);
				cd_bg.gameObject.SetActive(true);
				//					//正在CD中，“清除CD”按钮可用
				reset_btn.GetComponent<SetButtonAtate> ().SetState(true);
				vp_Timer.In (atkCd, OnTimerComplete, updateChallengeCdTimer);
			} else {
				reset_btn.GetComponent<SetButtonAtate>().SetState(false);
				//					//没有cd，“清除CD”按钮禁用
				atkCdLabel.gameObject.SetActive(false);
				cd_bg.gameObject.SetActive(false);
			}
		}

        List<com.torlebex.xxjn.proto.ArenaUnit> challengeUnits = new List<com.torlebex.xxjn.proto.ArenaUnit>();
		for(int i=0;i<response.unit.Count;i++){
			challengeUnits.Add (response.unit [i]);
		}
		//创建可挑战的英雄列表
		ShowAreanUnits (challengeUnits, canChallenge);

		// A type 1 response stops here, leaving the defence team, slot labels and slot clicks as
		// they were.
		if (response.type == 1)
			return;

		//创建本人防守小队列表
		List<string> team = response.defMatrix.matrix.Split (',').Where (t => {
			return t != "0";
		}).ToList ();
		// Exactly six icon slots, HeroIconPos0 to HeroIconPos5, are hidden first and then shown
		// for each team member.
		for (int j=0; j< 6; j++) {
			//根据索引获取ItemModel
			GameObject go = mRoot.transform.Find("center/Left/fangshoudui/HeroIconPos" + j.ToString()).gameObject;
			go.SetActive(false);
			if(j<team.Count){
				go.SetActive(true);
				CacheSoul cacheSoulModel = Singleton<DataPool>.Instance.herosDic[long.Parse(team[j])];
				ConfigHeroVo hvo = StaticDataPool.configHeroPool.GetConfigHeroVo(cacheSoulModel.soulId);
				SoulModel sm = new SoulModel(hvo, cacheSoulModel,SoulModel.State.has,SoulListType.NORMAL);
				go.transform.Find("ArenaScene_Fomation_LevelUnit").GetComponent<HalfBodySoulGrid>().InitModel(sm);
			}
		}
		
		ShowLabelAndOftujianK (team.Count);
		
		AddClickOftujianK ();
	}

	/// <summary>
	/// Over maxSoulDefendNumOfArena slots, an empty slot shows a fading "can use" label only when
	/// the player owns more heroes than its index. For example, with 2 defenders, 4 heroes and a
	/// maximum of 5, slots 2 and 3 show it.
	/// </summary>
	private void ShowLabelAndOftujianK(int soulDefendNum){

		for (int i = 0; i < SystemDataContant.maxSoulDefendNumOfArena; i++) { 
			Transform canUseLabel = mRoot.transform.Find (FixTool.GetArrStringToString ("center/Left/fangshoudui/tujianK", i.ToString(), "/lab_can_use"));
			if(! canUseLabel){
				Debug.LogError(FixTool.GetArrStringToString ("center/Left/fangshoudui/tujianK", i.ToString(), "/lab_can_use", "is not exist !!!"));
			}

			int MAX_MODEL_CTS = Singleton<DataPool>.Instance.herosDic.Count;
			if(i < soulDefendNum || i >= MAX_MODEL_CTS){
				canUseLabel.gameObject.SetActive(false);
			}
			else{
					canUseLabel.gameObject.SetActive(true);


				TweenAlpha fadeEffect = canUseLabel.GetComponent<TweenAlpha>() ;

				if(! fadeEffect)
					Debug.LogError(FixTool.GetArrStringToString ("center/Left/fangshoudui/tujianK", i.ToString(), "/lab_can_use component TweenAlpha", "is not exist !!!"));
				
				// The tween is reset before playing, so it replays from the start on every
				// refresh.
				fadeEffect.ResetToBeginning();
				fadeEffect.PlayForward();
			}
		}
	}

	private void AddClickOftujianK(){

		for (int i = 0; i < SystemDataContant.maxSoulDefendNumOfArena; i++) { 
			Transform canUseLabel = mRoot.transform.Find (FixTool.GetArrStringToString ("center/Left/fangshoudui/tujianK", i.ToString()));
			if(! canUseLabel){
				Debug.LogError(FixTool.GetArrStringToString ("center/Left/fangshoudui/tujianK", i.ToString(), "is not exist !!!"));
			}
			
			// Assigning with = replaces any earlier handler, so repeated refreshes do not stack
			// click handlers on the slots.
			UIEventListener.Get(canUseLabel.gameObject).onClick = OnAdjustFomationBtnClick;
		}

	}

	public void UpdateChallengeCdTimer()
	{
		// Redraws the remaining cooldown each frame, and a null string becomes empty.
		float countdown = updateChallengeCdTimer.DurationLeft;
        string strTime = vp_TimeUtility.TimeToString(countdown, false, true, true);
        atkCdLabel.text = strTime ?? "";
	}

	public void UpdateRecoveryTimer()
	{
		float countdown = updateRecoveryTimer.DurationLeft;
		string strTime = vp_TimeUtility.TimeToString(countdown, true, true, true);
		recoverLabel.text = "resetore:" + strTime;
	}

	/// <summary>
	/// Both timers share this method, so either one expiring requests new arena data.
	/// </summary>
	public void OnTimerComplete()
	{
		GetArenaMainPacket packet = new GetArenaMainPacket();
		GameMain.Instance.Send(packet);
	}

    public void Response_GetArenaMain_Handler(object arg)
    {
        // The payload is protobuf bytes for GetArenaMainResponse.
        byte[] buffer = (byte[])arg;
        System.IO.Stream stream = new System.IO.MemoryStream(buffer);
        GetArenaMainResponse response = ProtoBuf.Serializer.Deserialize<GetArenaMainResponse>(stream);


		rankNoValue = response.rankNo;
		// The title is capped at maxArenaTitle; for example, 12 with a cap of 10 stores 10.
		titleValue = response.title > SystemDataContant.maxArenaTitle ? SystemDataContant.maxArenaTitle : response.title;
		setPanelState(true);
        FreshView(response);
	}

    public void Response_BuyArenaAtkNum_Handler(object arg)
    {
		GetArenaMainPacket packet = new GetArenaMainPacket();
		GameMain.Instance.Send(packet);
    }

    public void Response_ClearArenaAtkCd_Handler(object arg)
    {
		// The cooldown timer is cancelled before the request, so OnUpdate stops the countdown
		// until the new response arrives.
		if (updateChallengeCdTimer.Active)
			updateChallengeCdTimer.Cancel();
		GetArenaMainPacket packet = new GetArenaMainPacket();
		GameMain.Instance.Send(packet);
    }

	public void OnVipChanged(RoleModel curRoleModel)
	{
		GetArenaMainPacket packet = new GetArenaMainPacket();
		GameMain.Instance.Send(packet);
	}

	/// <summary>
	/// 显示排位可以挑战的英雄
	/// </summary>
	private void ShowAreanUnits(List<com.torlebex.xxjn.proto.ArenaUnit> challengeUnits,bool canChallenge){

		// Each unit is wrapped with the shared canChallenge flag as object[]{unit, canChallenge}
		// for DragItemPanel.InitModel.
		var paramList = new System.Collections.ArrayList();
		foreach (com.torlebex.xxjn.proto.ArenaUnit t in challengeUnits) {
			paramList.Add(new object[]{t,canChallenge});
		}


		// The loop is bounded by both the grid's child count and the unit count. With 5 children
		// and 3 units, only the first three children are initialised.
		for (var i = 0; challengUnitsList != null && i<challengUnitsList.transform.childCount && i < paramList.Count; i++) {
			Transform itemChild = challengUnitsList.transform.GetChild(i);
			itemChild.transform.name += i;
			itemChild.transform.localScale *= 1;
			var childItemPanel = itemChild.GetComponent<DragItemPanel>();
			childItemPanel.InitModel(paramList[i]);

			childItemPanel.TriggeriInitModelSignal(); 
			var btn =  itemChild.GetComponent<ArenaScene_ArenaUnit>();
			challeng_unit_list.Add(btn);
			// The challenge callback is assigned only when challenges are allowed.
			if (canChallenge) {
				btn.challengeSignal = OnChallengeBtnClick;
			}
			// When a unit is destroyed, it leaves challeng_unit_list and its challenge callback is
			// cleared.
			btn.destorySignal += (DragItemPanel dragItem)=>{
				challeng_unit_list.Remove(dragItem as ArenaScene_ArenaUnit);
				(dragItem as ArenaScene_ArenaUnit).challengeSignal = null;
			};
		}
	}
}
