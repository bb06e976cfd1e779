/*
 * Drives the event challenge screen, which lists event chapters, shows the selected chapter's
 * levels, attack counts, supply countdown, reward boxes and military rank, and starts an event
 * battle. LoadEventChapters spawns chapter items through a coroutine and auto-selects the first
 * openable one; OnChapterClick records the choice in EventModel and cfgEventChapterVo and requests
 * that chapter's info from the server. InitView then fills every section from the shared
 * EventModel and DataPool singletons. OnUpdate reloads the chapters when the server's weekday
 * changes. A successful enemy response fills DataPool.shareFightData.readyFightModel and switches
 * the game state into battle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Core;
using com.lorlatra.battlemodule;

public class EventChallengPanel : PanelUnit {

    /// <summary>
    /// The chapter now shown; its id keys the box config, the chapter info request and the battle
    /// setup.
    /// </summary>
    public CfgEventChapterVo cfgEventChapterVo;

    /// <summary>
    /// Weekday of the server time at the last chapter load, compared on every update to detect a
    /// day change.
    /// </summary>
    private DayOfWeek dayWeekOfNow = DayOfWeek.Monday;

    public BoxRewardPanel eventBox1;
    public BoxRewardPanel eventBox2;
    public BoxRewardPanel eventBox3;
    public BoxRewardPanel eventBox4;

    /// <summary>
    /// Rebuilt in InitGameObjectData with the four box panels in order; InitBoxInfo fills them by
    /// index from the chapter's box config.
    /// </summary>
    List<BoxRewardPanel> eventBoxs;

    public TimeWarch timeWarchSupplyTimeNum;
    public UILabel labNextSupplyAtkNum;
    public UILabel labAtkNum;

    public GameObject btnbuy;
    public GameObject btnClose;

    public UISlider slider;
    public UILabel labSlider;
    public BoxRewardPanel boxRewardPanel;

    public UILabel labJunxian;
    public UILabel labJunxianShengWang;
    public UILabel labTitleGold;
    public UILabel labTitleScore;
    public UILabel labDoubleDropNum;

    public UI2DSprite spr2dTitleIcon;
    public GameObject goShowJunXianReward;
    public GameObject btnGetJunXianReward;

    /// <summary>
    /// Double-drop markers found or created by InitGrid, shown or hidden together by
    /// ShowOrHideDoubelItems.
    /// </summary>
    List<GameObject> doubelItemList = new List<GameObject>();

    List<EventChapterItem> eventChapterItems = new List<EventChapterItem>();
    /// <summary>
    /// Id of the selected chapter, or -1 when none is selected; -1 lets LoadEventChapters
    /// auto-select the first openable chapter.
    /// </summary>
    private int selectId = -1;
    private EventChapterItem selectChapterItem = null;

    /// <summary>
    /// Rank id clamped by InitJunXianInfo into 1..maxArenaTitle; showReward uses it to look up the
    /// reward shown.
    /// </summary>
    public int titleValue = 0;


    public override void OnEnable ()
	{	
		InitGameObjectData ();
		LoadEventChapters ();
		// The weekday is taken after loading, so OnUpdate reloads only when a later frame sees a
		// different day.
		dayWeekOfNow = GameTools.GetDateTimeFromServerTime().DayOfWeek;
		    
    }

	/// <summary>
	/// Polls the server weekday each frame; a change, such as passing midnight, reloads the chapter
	/// list because which chapters can open may depend on the day.
	/// </summary>
	public override void OnUpdate()
	{
		DayOfWeek nowTime = GameTools.GetDateTimeFromServerTime().DayOfWeek;
		if (nowTime != dayWeekOfNow)
		{
			dayWeekOfNow = nowTime;
			LoadEventChapters();
		}
	}

	public override void OnDisable ()
	{
		// Emptying the item list and resetting selectId to -1 makes the next enable start fresh
		// and select the first openable chapter again.
		eventChapterItems.Clear ();
		selectId = -1;
		//重置战役副本界面点击状态:
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.FightDoorPanel))
        {
            // Clears the fight door panel's record of its open sub-panel so that panel treats this
            // one as closed.
            FightDoorPanel panel = (FightDoorPanel)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightDoorPanel];
            if (panel != null)
                panel.curOpenPanelUnit = null;
        }
	}

	protected override void OnAddListener()
	{
		GameMain.Instance.evt.AddListener((int)NotifyTypes.ResponseGetEventEnemy, OnResponseGetEventEnemy);
	}

	protected override void OnRemoveListener()
	{
		GameMain.Instance.evt.RemoveListener((int)NotifyTypes.ResponseGetEventEnemy, OnResponseGetEventEnemy);
	}


    //设置界面GameObject
    void InitGameObjectData()
    {
        // The component fields are looked up by hierarchy path each time the panel is enabled; the
        // paths must match the panel prefab.
        eventBoxs = new List<BoxRewardPanel>();
        eventBox1 = mRoot.transform.Find("bg/left_bottom/boxs/box_0").GetComponent<BoxRewardPanel>();
        eventBox2 = mRoot.transform.Find("bg/left_bottom/boxs/box_1").GetComponent<BoxRewardPanel>();
        eventBox3 = mRoot.transform.Find("bg/left_bottom/boxs/box_2").GetComponent<BoxRewardPanel>();
        eventBox4 = mRoot.transform.Find("bg/left_bottom/boxs/box_3").GetComponent<BoxRewardPanel>();
        eventBoxs.Add(eventBox1);
        eventBoxs.Add(eventBox2);
        eventBoxs.Add(eventBox3);
        eventBoxs.Add(eventBox4);

        timeWarchSupplyTimeNum = mRoot.transform.Find("bg/attackNum/labSupplyTimeNum").GetComponent<TimeWarch>();
        labNextSupplyAtkNum = mRoot.transform.Find("bg/attackNum/labNextSupplyAtkNum").GetComponent<UILabel>();
        labAtkNum = mRoot.transform.Find("bg/attackNum/labAtkNum").GetComponent<UILabel>();

        btnbuy = mRoot.transform.Find("bg/buy_btn").gameObject;
        btnClose = mRoot.transform.Find("bg/close_btn").gameObject;

        slider = mRoot.transform.Find("bg/left_bottom/sliderbg").GetComponent<UISlider>();
        labSlider = mRoot.transform.Find("bg/left_bottom/sliderbg/Label").GetComponent<UILabel>();
        labJunxian = mRoot.transform.Find("bg/junxian/junxianLab/junxianText").GetComponent<UILabel>();
        labJunxianShengWang = mRoot.transform.Find("bg/junxian/shengwangLab/num").GetComponent<UILabel>();
        labTitleGold = mRoot.transform.Find("bg/junxian/dailyRewardBg/gold/cur_title_gold").GetComponent<UILabel>();
        labTitleScore = mRoot.transform.Find("bg/junxian/dailyRewardBg/arenaScore/cur_title_arenaScore").GetComponent<UILabel>();
        labDoubleDropNum = mRoot.transform.Find("bg/buy_btn/numLab/num").GetComponent<UILabel>();
        spr2dTitleIcon = mRoot.transform.Find("bg/junxian/junxianLab/junxianText/title_icon").GetComponent<UI2DSprite>();
        goShowJunXianReward = mRoot.transform.Find("junxianjiangli").gameObject;
        btnGetJunXianReward = mRoot.transform.Find("junxianjiangli/BoxCollider").gameObject;
    }

    /// <summary>
    /// Fills every section for the current chapter and binds the buttons. The handlers are assigned
    /// with '=', so calling this again replaces them instead of stacking duplicates. InitGrid must
    /// run before ShowOrHideDoubelItems because it hides every marker and rebuilds the list that
    /// the second call then shows or hides.
    /// </summary>
    public void InitView()
    {
        InitLabel();
        InitGrid();
        ShowOrHideDoubelItems();
        InitBoxInfo();
        InitJunXianInfo();

        UIEventListener.Get(btnClose).onClick = OnCloseBtnClick;
        UIEventListener.Get(btnbuy).onClick = OnBuyBtnClick;
        UIEventListener.Get(btnGetJunXianReward).onClick = (go)=>
        {
            GGameMsgProcess.GetInstance().SendMessageGetArenaTitleRewardPacket();
        };
    }

    /// <summary>
    /// 初始化军衔信息
    /// </summary>
    void InitJunXianInfo()
    {
        // Clamps the stored rank: above maxArenaTitle becomes maxArenaTitle, 0 becomes 1, anything
        // else is kept. For example, title 0 gives titleValue 1.
        titleValue = Singleton<EventModel>.Instance.title > SystemDataContant.maxArenaTitle ? SystemDataContant.maxArenaTitle : (Singleton<EventModel>.Instance.title == 0 ? 1 : Singleton<EventModel>.Instance.title);
        CfgArenaTitleVo curArenaTitle = StaticDataPool.arenaTitleConfigPool.configs.Find(t => t.id == titleValue);
        // Null at the top rank, which drops the "/floor" part from the fame label below.
        CfgArenaTitleVo nextArenaTitle = StaticDataPool.arenaTitleConfigPool.configs.Find(t => t.id == titleValue + 1);
        labJunxian.text = curArenaTitle.name;
        // Shows fame against the next rank's threshold; for example, fame 350 with a next
        // fame_floor of 500 reads "350/500".
        labJunxianShengWang.text = Singleton<EventModel>.Instance.arenaFame.ToString() + (nextArenaTitle != null ? "/" + nextArenaTitle.fame_floor : "");
        labTitleGold.text = curArenaTitle.gold.ToString();
        labTitleScore.text = curArenaTitle.arena_score.ToString();
        GameTools.ShowTitleIcon(spr2dTitleIcon, curArenaTitle.id);
        // The rank reward popup is shown only while the model says the reward can still be
        // claimed.
        if (Singleton<EventModel>.Instance.title_reward)
        {
            goShowJunXianReward.SetActive(true);
        }else
        {
            goShowJunXianReward.SetActive(false);
        }
    }

    /// <summary>
    /// 初始化Label数据:
    /// </summary>
    private void InitLabel()
    {
        labAtkNum.text = Singleton<EventModel>.Instance.atkNum.ToString();
        labNextSupplyAtkNum.text = Singleton<EventModel>.Instance.nextSupplyAtkNum.ToString();
        labDoubleDropNum.text = Singleton<DataPool>.Instance.roleInfo.event_double_drop_num.ToString();
        // The countdown is restarted on each InitView, so the target supply hour is recomputed
        // from the current server time.
        InitCountDownTime();
    }

    private void ShowOrHideDoubelItems()
    {
        for (int i = 0; i < doubelItemList.Count; i++)
        {
            if (doubelItemList[i] != null)
                doubelItemList[i].SetActive(Singleton<DataPool>.Instance.roleInfo.event_double_drop_num > 0);
        }
    }

    /// <summary>
    /// 初始化倒计时:
    /// </summary>
    private void InitCountDownTime()
    {
        // Sets the countdown to the next attack supply. The target is the first hour in supplyTime
        // later than the current server hour. Because only the hour is compared, at 12:30 a supply
        // hour of 12 is already past. If no later hour is found, k stays 0 and the target is the
        // next midnight.
        int supplyTime1;//下一个补充次数的时间点
        int k = 0;
        DateTime serverTime = GameTools.GetDateTimeFromServerTime();
        for (int i = 0; i < Singleton<EventModel>.Instance.supplyTime.Count; i++)
        {
            if (serverTime.Hour < Singleton<EventModel>.Instance.supplyTime[i])
            {
                k = Singleton<EventModel>.Instance.supplyTime[i];
                break;
            }
        }
        DateTime nextTime = new DateTime(serverTime.Year, serverTime.Month, serverTime.Day, k, 0, 0);
        DateTime tomorrow;
        if (k == 0)
        {
            // With no supply left today, the target moves from today's 00:00 to tomorrow's 00:00.
            tomorrow = nextTime + new TimeSpan(1, 0, 0, 0);
        }
        else {
            tomorrow = nextTime;
        }        
        TimeSpan diff = tomorrow - serverTime;
        
        // Example: supplyTime [12, 18] at 14:30:00 gives k = 18, a diff of 12600 seconds and
        // supplyTime1 = 12601. At 19:00:00, k is 0, the target is midnight, the diff is 18000
        // seconds and supplyTime1 is 18001.
        supplyTime1 = (int)diff.TotalSeconds + 1;
        if (k != 0)
            timeWarchSupplyTimeNum.SetIntervalTime(supplyTime1, EndTimeWarchSupplyTime);
        else
         timeWarchSupplyTimeNum.SetIntervalTime(supplyTime1 - 1, null);

    }

    void EndTimeWarchSupplyTime()
    {
        GGameMsgProcess.GetInstance().SendEventChapterInfo(cfgEventChapterVo.id);
    }

    /// <summary>
    /// 初始化战役关卡数据,隐藏双倍掉落:
    /// </summary>
    void InitGrid()
    {
        doubelItemList.Clear();
        // Walks the levels up to the smaller of the model's unit count and curChapterEventsLimit.
        // Level nodes are found by their index as the child name, such as "bg/Levels/0".
        for (int i = 0; i < Singleton<EventModel>.Instance.units.Count && i < SystemDataContant.curChapterEventsLimit; i++) 
        {
            EventItem item = mRoot.transform.Find("bg/Levels/" + i).GetComponent<EventItem>();
            if (item)
                item.InitModel(new object[] { Singleton<EventModel>.Instance.units[i] });

            // A double-drop marker is created only once per level node and then reused. The list
            // collects every marker found or created during this call.
            GameObject doubelItem = TransformHelper.FindChild(item.transform, "EventDoubelItem");
            if (doubelItem == null) {
                
                doubelItem = GameTools.AddChildInitialize(item.gameObject, UI.EventDoubelItem);
                if (doubelItem != null)
                {
                    // Only the first three level nodes get a fixed marker position; a marker under
                    // any later node keeps the position the prefab gives it.
                    if (i == 0)
                        doubelItem.transform.localPosition = new Vector3(653f, 216f, 0);
                    else if (i == 1)
                        doubelItem.transform.localPosition = new Vector3(-138f, 66f, 0);
                    else if (i == 2)
                        doubelItem.transform.localPosition = new Vector3(257f, 139f, 0);
                }
            }
            if (doubelItem != null)
            {
                // Every marker starts hidden here; ShowOrHideDoubelItems decides afterwards
                // whether they show.
                doubelItem.SetActive(false);
                doubelItemList.Add(doubelItem);
            }
        }
    }

    void OnResponseGetEventEnemy(object param)
    {
        byte[] buffer = (byte[])param;
        System.IO.Stream stream = new System.IO.MemoryStream(buffer);//将消息数据包读取到“流”中  
        // The payload is a protobuf-serialized GetEventEnemyResponse; any result other than
        // EVENT_SUCCESS does nothing.
        com.torlebex.xxjn.proto.GetEventEnemyResponse response = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetEventEnemyResponse>(stream);//反序列  
        if (response.result == com.torlebex.xxjn.proto.EventResult.EVENT_SUCCESS)
        {
            // A fresh ReadyFightModel is built for every battle so no setting from an earlier
            // fight carries over.
            DataPool.shareFightData.readyFightModel = new com.lorlatra.battlemodule.ReadyFightModel();
            DataPool.shareFightData.readyFightModel.isDriverByLocal = false;
            DataPool.shareFightData.readyFightModel.enemyName = response.defer.name;
            DataPool.shareFightData.readyFightModel.isToSaveJJCMatrix = false;
            DataPool.shareFightData.readyFightModel.battleType = InstanceGameType.EVENT;
            Singleton<EventModel>.Instance.fight_chapter_id = cfgEventChapterVo.id;
            DataPool.shareFightData.readyFightModel.event_id = cfgEventChapterVo.id;
            // Difficulty and reward points come from the model's currEventUnitInfo, which must
            // already hold the level being challenged.
            DataPool.shareFightData.readyFightModel.event_diff = Singleton<EventModel>.Instance.currEventUnitInfo.difficult;
            DataPool.shareFightData.readyFightModel.event_reward_point = Singleton<EventModel>.Instance.currEventUnitInfo.reward_point;
            List<com.lorlatra.battlemodule.ReadyFightModel.MatrixUnit> mUnitList = new List<com.lorlatra.battlemodule.ReadyFightModel.MatrixUnit>();
            // Copies each defender unit's soul id and position into the enemy lineup.
            for (int i = 0; i < response.defer.unit.Count; i++)
            {
                com.lorlatra.battlemodule.ReadyFightModel.MatrixUnit mUnit = new com.lorlatra.battlemodule.ReadyFightModel.MatrixUnit();
                mUnit.soulId = response.defer.unit[i].soulId;
                mUnit.pos = response.defer.unit[i].pos;
                mUnitList.Add(mUnit);
            }
            DataPool.shareFightData.readyFightModel.enemyMatrix = mUnitList;

            #region 根据数据封装禁用站位和英雄类型到上阵界面
            //禁用站位
            List<int> disableMatrix = GameTools.GetListByStringToInt(Singleton<EventModel>.Instance.currEventUnitInfo.disable_matrix);
            StringBuilder sb = new StringBuilder();
            // Each entry equal to 1 marks a locked position, and its index is recorded. For
            // example, a parsed list [0,1,0,1] gives pos_lock "1,3,", with a trailing comma.
            for (int i = 0; i < disableMatrix.Count; i++)
            {
                if (disableMatrix[i] == 1)
                {
                    sb.Append(i);
                    sb.Append(',');
                }
            }
            DataPool.shareFightData.readyFightModel.pos_lock = sb.ToString();
            //禁用类型
            List<int> disable_soul_type = GameTools.GetListByStringToInt(Singleton<EventModel>.Instance.currEventUnitInfo.disable_soul_type);
            // Starts from all seven soul types and removes each type the level disables; whatever
            // is left is offered in the lineup screen.
            List<int> allowedTypeList = new List<int>() { (int)SoulType.ATTACK, (int)SoulType.DEFENSE, (int)SoulType.HELP, (int)SoulType.MAGIC, (int)SoulType.CURE, (int)SoulType.TANK,(int)SoulType.MASTER };
            for (int i = 0; i < disable_soul_type.Count; i++)
            {
                CollectionHelper.Remove(allowedTypeList, disable_soul_type[i]);
            }
            DataPool.shareFightData.readyFightModel.allowedSoulTypes = allowedTypeList;
            DataPool.shareFightData.readyFightModel.mapIndex = GameTools.GetConstForClientValue(76);
            #endregion

            DataPool.shareFightData.readyFightModel.SetSelectHeroList(FixUtil.getAllSoulType());
            DataPool.shareFightData.readyFightModel.SetSelectMotherShipList();
            
			// The saved lineup is keyed by event unit kind and chapter id, so each chapter keeps
			// its own formation, whose units are then reset.
			string identity = PersistentModel.GetIdentity(PersistentModel.Kind.EvenUnit, cfgEventChapterVo.id);
			DataPool.shareFightData.persistentData = GameTools.getPersistInstance(false, identity);
            DataPool.shareFightData.persistentData.ResetAllMarixUnit();

            // Switching state comes last, after the ready model and persistent data are complete,
            // because the battle starts from them.
            Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.fightStart);
        }
	}

    /// <summary>
    /// 设置界面宝箱数据:
    /// </summary>
    public void InitBoxInfo()
    {
        // Box i of the chapter config goes to panel i; the slider is scaled by the last box's
        // open_condition, the highest threshold.
        List<Cfg_Event_Box> cfg_event_box = StaticDataPool.configEventBox.GetBoxsInfoByEventId(cfgEventChapterVo.id);
        for (int i = 0; i < cfg_event_box.Count; i++)
        {
            eventBoxs[i].InitEventView(i, cfg_event_box[i], cfgEventChapterVo.id, this);
        }
        // Example: 120 points with a last open_condition of 300 puts the slider at 0.4.
        slider.value = (float)Singleton<EventModel>.Instance.point / (float)cfg_event_box[cfg_event_box.Count - 1].open_condition;
		labSlider.text = Singleton<EventModel>.Instance.point.ToString();
    }

    /// <summary>
    /// 重置界面数据:
    /// </summary>
    public void ResetView()
    {
        labAtkNum.text = Singleton<EventModel>.Instance.atkNum.ToString();
        labDoubleDropNum.text = Singleton<DataPool>.Instance.roleInfo.event_double_drop_num.ToString();
		ShowOrHideDoubelItems();
	}


    /// <summary>
    /// 点击关闭按钮
    /// </summary>
    /// <param name="closeBtn"></param>
    public void OnCloseBtnClick(GameObject closeBtn)
    {
        // The lookup uses the panels dictionary entry for EventChallengPanel1; closing happens
        // only when it is an EventChallengPanel.
        EventChallengPanel eventHardPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.EventChallengPanel1] as EventChallengPanel;
        PANEL_ID panelId = PANEL_ID.EventChallengPanel1;

        if (eventHardPanel != null)
        {
            GameTools.ClosePanelID(panelId);
            FightDoorPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightDoorPanel] as FightDoorPanel;
            if (panel != null)
                panel.default_panelId = PANEL_ID.PanelNull;
        }
    }

    /// <summary>
    /// 点击购买按钮
    /// </summary>
    /// <param name="btn"></param>
    public void OnBuyBtnClick(GameObject btn)
    {
        // 获取VIP配置的战役掉落双倍的购买次数
        CfgVipVo vo = StaticDataPool.configVipPool.GetConfigVipVo(Singleton<DataPool>.Instance.roleInfo.vipLv);
        // A VIP limit of 0 means purchases are not available at this VIP level, which shows tip
        // 3211.
        if (vo.event_double_drop_buy == 0)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3211), 0f, false);
        }
        else if (Singleton<DataPool>.Instance.roleInfo.event_double_drop_today_buy_num >= vo.event_double_drop_buy)
        {
            // Tip 3213 appears once today's purchases reach the VIP limit.
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3213), 0f, false);
        }
        else
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(3210, new string[]{ (GetDiamondCostByBuyNum(Singleton<DataPool>.Instance.roleInfo.event_double_drop_today_buy_num)).ToString(), (Singleton<DataPool>.Instance.roleInfo.event_double_drop_today_buy_num).ToString(), vo.event_double_drop_buy.ToString() }), (o) =>
            {
                // The purchase is only requested here; success is reported later through
                // ShowBuyEventAtkNum.
                GGameMsgProcess.GetInstance().SendBuyEventDoubleDropNum();
            }, null);
    }

    public int GetDiamondCostByBuyNum(int buy_num)
    {
		// Cost grows linearly with purchases already made today. For example, after 2 buys with
		// constants 10 and 2, the next buy costs (2+1)*10*2 = 60.
		return (buy_num + 1) * StaticDataPool.configConstPool.GetCfgConstVo (ConstKeys.EventLootDouBuyGoldNum).value * StaticDataPool.configConstPool.GetCfgConstVo (ConstKeys.EventLootDouBuyGoldTimes).value;
    }

    /// <summary>
    /// 购买掉落加倍成功
    /// </summary>
    public void ShowBuyEventAtkNum()
    {
		Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3212), 0f, false);
    }
    /// <summary>
    /// 点击宝箱:
    /// </summary>
    /// <param name="reward"></param>
    public void ShowOpenReward(com.torlebex.xxjn.proto.CommonReward reward)
    {
        Singleton<SceneMgr>.Instance.CreateCommandPanel(reward); 
    }

    public void showReward()
    {
        // Hides the claim popup and shows the reward for the current rank's gold and arena score.
        goShowJunXianReward.SetActive(false);
        com.torlebex.xxjn.proto.CommonReward reward = new com.torlebex.xxjn.proto.CommonReward();
        CfgArenaTitleVo curArenaTitle = StaticDataPool.arenaTitleConfigPool.curTitleReward(titleValue);
        reward.gold = curArenaTitle.gold;
        reward.arenaScore = curArenaTitle.arena_score;
        Singleton<SceneMgr>.Instance.CreateCommandPanel(reward);
    }

    public void OnChapterClick(EventChapterItem eventChapter)
	{
		// Clicking the chapter that is already selected is ignored, so no duplicate info request
		// is sent.
		if (eventChapter.cfgEventChapterVo.id == selectId)
			return;
		
		for (int i = 0; i < eventChapterItems.Count; i++) 
		{
			// Clears the highlight on every item and then highlights the clicked one, so exactly
			// one is marked.
			eventChapterItems [i].ShowSelect (false);
		}
		eventChapter.ShowSelect (true);
		selectId = eventChapter.cfgEventChapterVo.id;
		Singleton<EventModel>.Instance.eventId = eventChapter.cfgEventChapterVo.id;
		Singleton<EventModel>.Instance.fight_chapter_id = eventChapter.cfgEventChapterVo.id;
        cfgEventChapterVo = eventChapter.cfgEventChapterVo;
        // The view is not rebuilt here; only the chapter info request is sent for the new chapter.
        GGameMsgProcess.GetInstance().SendEventChapterInfo(cfgEventChapterVo.id);
    }

    public void LoadEventChapters()
    {
        UIGrid grid = mRoot.transform.Find("GameObject/Chapters/Grid").GetComponent<UIGrid>();
        ArrayList args = new ArrayList();
        List<CfgEventChapterVo> eventChapters = StaticDataPool.CfgEventChapterVoDataPool.configs;
        foreach (CfgEventChapterVo vo in eventChapters)
        {
            // Each config is wrapped in its own object[], which is the argument form the spawned
            // items receive.
            args.Add(new object[] { vo });
        }
        string path = UI.DragItem.prePath + "/" + UI.DragItem.BattleScene_EVENT_ChapterPrefab;
        // The coroutine runs on GameMain and calls back once per spawned item.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, args, path, 1f, (DragItemPanel curDragItemPanel) =>
        {
            EventChapterItem item = curDragItemPanel as EventChapterItem;
            // Each item is named by its chapter id.
            item.name = item.cfgEventChapterVo.id.ToString();
			if (item.canOpen)
			{
				// Only openable chapters respond to clicks. selectChapterItem ends up as the last
				// openable item the callback sees, and the first one seen while selectId is -1
				// becomes selected.
				item.selectSignal += OnChapterClick;
				selectChapterItem = item;
				if (selectId < 0) {
					OnChapterClick(item);
				}
			}
			// Items are recorded whether or not they can open, so OnChapterClick clears every
			// highlight.
			eventChapterItems.Add(item);
        }));
    }
}
