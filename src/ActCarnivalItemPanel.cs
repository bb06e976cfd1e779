/*
 * Drives one sub-page of a seven-day carnival activity that is timed from role creation. It turns
 * the config rows for a carnival id into second-level title buttons with red dots, requests
 * progress for the selected title and fills a reward grid from the protobuf reply. initView must
 * run first, because it loads the rows that the button builder, the red-dot refresh and the title
 * callback all index into. carnivalTitle is shared state: it is set to carnivalId * 10 plus the
 * 1-based title index before each request, and read again when the reply handler picks which
 * message type to decode. Each reply sorts config rows into claimable, not yet reached and already
 * claimed, and spawns reward items in that order, while a countdown re-runs the day logic at every
 * day boundary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Core;
using UnityEngine;
using Random = UnityEngine.Random;
using com.torlebex.xxjn.proto;
using System.IO;

/// <summary>
/// Inspector references on this component are dereferenced directly in Awake and initView, so each
/// one must be assigned in the prefab.
/// </summary>
public class ActCarnivalItemPanel : MonoBehaviour
{

	/// <summary>
	/// Its selects array is replaced by btns in initTitleBtns, and its callBack is pointed at
	/// chargeIndexByBtnTitle in initDefauleView.
	/// </summary>
	public SelectGroup title_group;
	/// <summary>
	/// Parent of the cloned title buttons; its local position is saved in Awake and restored after
	/// every rebuild.
	/// </summary>
	public UIGrid title_grid;

	/// <summary>
	/// Each clone needs a SelectBtn component and child objects named title (holding a UILabel) and
	/// ruby, which initTitleBtns looks up by name.
	/// </summary>
	[Header("动态添加二级标题，使用的模板就是这个")]
	public GameObject title_item_template;
	/// <summary>
	/// Receives the spawned reward items and is emptied at the start of every reply before new
	/// items go in.
	/// </summary>
	public UIGrid reward_grid;
	public UIScrollView scrollView;

	/// <summary>
	/// Opens the final reward panel when clicked; the click handler is hooked in Awake.
	/// </summary>
	public GameObject btn_reward_final;
	/// <summary>
	/// Red dot for the final reward, shown or hidden by updateRubys from the CARNIVAL_FINAL state.
	/// </summary>
	public GameObject ruby_reward_final;

	/// <summary>
	/// Parallel arrays sized to the config row count: slot i belongs to the button whose SelectBtn
	/// index is i + 1.
	/// </summary>
	protected SelectBtn[] btns;
	protected GameObject[] ruby;

	/// <summary>
	/// Tens digit of every CarnivalTitleType value computed by this panel.
	/// </summary>
	protected int carnivalId = 0; //新加的

	/// <summary>
	/// id of the config row behind the selected title, written in chargeIndexByBtnTitle.
	/// </summary>
	protected int titleId = 0;


	/// <summary>
	/// Title click callback with a 1-based index, so the config list is read at index - 1 and an
	/// index of 0 or past the row count throws. With carnivalId 2 and index 3 the id is 2 * 10 + 3
	/// = 23, SoulQuality. carnivalTitle is stored before the request goes out because the reply
	/// handler switches on it to pick the message type.
	/// </summary>
	public void chargeIndexByBtnTitle(int title_index)
	{
		titleId = listConfigCarnivalAct_2[title_index - 1].id;
		int carnivalTitleId = carnivalId * 10 + title_index;
		carnivalTitle = (CarnivalTitleType) carnivalTitleId;
		GGameMsgProcess.GetInstance().SendCarnivalAll(carnivalTitle);
	}

	public void initDefauleView()
	{
		// selects is filled by initTitleBtns; before that nothing is selected and no request is
		// sent.
		if (title_group.selects != null)
		{
			//每次打开二级页面显示默认为二级标题第一个
			title_group.SetIndex(1);
			//二级选择页的选择的选项会回调重载方法chargeIndexByBtnTitle
			title_group.callBack = chargeIndexByBtnTitle;
			//这里也要回调一次，不然每次打开的时候列表都为空
			chargeIndexByBtnTitle(1);
		}
	}

	/// <summary>
	/// Shared config pool; the per-carnival rows below are taken from it in initTableData.
	/// </summary>
	protected ConfigCarnivalActivityPool_2 configCarnivalAct_2;
	/// <summary>
	/// Rows for the current carnivalId; their order fixes the button order and the index mapping
	/// used by chargeIndexByBtnTitle and updateRubys.
	/// </summary>
	protected List<CfgActCarnivalVo_2> listConfigCarnivalAct_2;

	/// <summary>
	/// Owning panel, whose lock state is refreshed when a day boundary passes.
	/// </summary>
	private CarnivalActivityPanel carnivalActivityPanel;

	/// <summary>
	/// Title the next reply belongs to; while it is NoType, a reply only clears the grid and resets
	/// the scroll view.
	/// </summary>
	public CarnivalTitleType carnivalTitle = CarnivalTitleType.CarnivalTitle_NoType;

	/// <summary>
	/// Each value is carnivalId * 10 plus the button position, and computed ints are cast straight
	/// to this type; an int with no named value still casts, matches no switch case and shows no
	/// dot or items.
	/// </summary>
	public enum CarnivalTitleType
	{
		CarnivalTitle_NoType = 0,
		
		//战斗中的标题
		CarnivalTitle_RoleLevel = 11,
		CarnivalTitle_EctypePass = 12,
		CarnivalTitle_HardEctypePass = 13,

		//魂兽
		CarnivalTitle_SoulSkillUnlock = 21,//魂技解锁
		CarnivalTitle_SoulSkillUp = 22,
		CarnivalTitle_SoulQuality = 23,

		//装备
		CarnivalTitle_EquipQuality =31,
		CarnivalTitle_EquipStrength = 32,
		CarnivalTitle_GetStrengthMaterial = 33,

		//竞技场
		CarnivalTitle_ArenaAtkNum = 41,
		CarnivalTitle_ArenaWinNum = 42,
		CarnivalTitle_ArenaTopRank = 43,

		CarnivalTitle_TowerWin = 51,
		CarnivalTitle_ForcesWarWin = 52,
		CarnivalTitle_Expedition = 53,
	}

	public ActCarnivalRewardItem actCarnivalRewardItem;

	/// <summary>
	/// Shows 7 minus the open day, so day 3 reads 4.
	/// </summary>
	public UILabel lab_days;
	/// <summary>
	/// Countdown armed by setStartTimeWarth that calls TimeEndFinal at the end of the current open
	/// day.
	/// </summary>
	public TimeWarch time;

	/// <summary>
	/// Days left before the final reward; from day 5 on, this label and its description are moved
	/// off screen.
	/// </summary>
	public UILabel labDayFinal;
	public UILabel labDayFinalDesc;

    /// <summary>
    /// Scroll view position captured in Awake and put back after every reply, so each new list
    /// starts from the same spot.
    /// </summary>
    public Vector3 oldpos;

	/// <summary>
	/// Toggled together with ruby_reward_final from the same CARNIVAL_FINAL state.
	/// </summary>
	public GameObject btnAnimateCarnivalFinal; 
	/// <summary>
	/// Runs once before initView: hooks the final reward button and records the two positions that
	/// later rebuilds and replies restore.
	/// </summary>
	void Awake()
	{
		UIEventListener.Get(btn_reward_final).onClick += btnClickRewardFinal;
		titleGridPosition = title_grid.transform.localPosition;
        oldpos = scrollView.transform.localPosition;
    }

	/// <summary>
	/// The red-dot subscription lasts only while the panel is enabled; updateRubys reads arrays
	/// that initView builds.
	/// </summary>
	void OnEnable()
	{
		DataPool.Instance.updataReddot += updateRubys;
	}

	void Start()
	{

	}

	/// <summary>
	/// Unsubscribing here balances OnEnable, so a disabled panel gets no red-dot broadcasts.
	/// </summary>
	void OnDisable()
	{
		DataPool.Instance.updataReddot -= updateRubys;
	}

	/// <summary>
	/// Order matters: initTableData loads the rows that initTitleBtns and updateRubys loop over,
	/// and initDefauleView needs the buttons that initTitleBtns registers. Calling it again
	/// rebuilds the buttons and re-sends the first title's request.
	/// </summary>
	public void initView(int carnivalId, CarnivalActivityPanel carnivalActivityPanel)
	{
		this.carnivalActivityPanel = carnivalActivityPanel;
		initTableData(carnivalId);
		initTitleBtns();
		updateRubys(null);
		initDefauleView();
		initTime();
	}

	private void initTime()
	{
		// getOpenDay is evaluated afresh for each use here, so all values come from the current
		// server time.
		lab_days.text = (7 - getOpenDay()).ToString();
		// After day 7 no countdown is armed, so TimeEndFinal is not scheduled again from here.
		if (getOpenDay() <= 7)
		{
			setStartTimeWarth();
		}
		
		// On day 3 this shows 2; on day 5 or later the subtraction is 0 or less and the labels are
		// hidden instead.
		if ((5 - getOpenDay()) > 0)
		{
			labDayFinal.text = (5 - getOpenDay()).ToString();
		}
		else
		{
			labDayFinal.transform.localPosition = GameTools.BTN_HIDE_POSITION;
			labDayFinalDesc.transform.localPosition = GameTools.BTN_HIDE_POSITION;
		}
	}

	/// <summary>
	/// Countdown callback at each day boundary. Past day 7 every panel is closed. Otherwise the
	/// parent's locks are refreshed if its panel is visible, initTime re-arms the countdown for the
	/// new day, and an open final reward panel re-reads its own time.
	/// </summary>
	public void TimeEndFinal()
	{
		if (getOpenDay() > 7)
		{
			GameTools.CloseAllPanel();
		}
		else
		{
			if (SceneMgr.Instance.current.panels[PANEL_ID.CarnivalActivityPanel].isVisable)
			{
				carnivalActivityPanel.refreshLock();
			}
			initTime();
			if (SceneMgr.Instance.current.panels[PANEL_ID.CarnivalAct_finalreward].isVisable)
			{
				SceneMgr.Instance.current.panels[PANEL_ID.CarnivalAct_finalreward].mRoot.GetComponent<ActCarnivalFinalRewardPanel>().initTime();
			}
		}
	}


	/// <summary>
	/// Counts whole days from midnight of the creation date. A role made at 15:00 and checked at
	/// 09:00 two dates later gives 57 hours = 205200 seconds; 205200 / 86400 = 2, plus 1 = day 3.
	/// </summary>
	public int getOpenDay()
	{
		int roleCreateTime = DataPool.Instance.roleCreateTime;
		DateTime create_date = GameTools.GetDateTimeFromNeedServerTime(roleCreateTime);
		DateTime open5 = new DateTime(create_date.Year, create_date.Month, create_date.Day);
		DateTime now = GameTools.GetDateTimeFromServerTime();
		int tempOpenLastTime = (int)(now - open5).TotalSeconds;
		int day = tempOpenLastTime / 86400 + 1;//开活动的第1天就显示1.以此类推
		return day;
	}

	/// <summary>
	/// Arms the countdown to the end of the current open day, using the same midnight basis as
	/// getOpenDay.
	/// </summary>
	public void setStartTimeWarth()
	{
		//活动的时间是一个7天 活动则为0 7-0天
		int roleCreateTime = DataPool.Instance.roleCreateTime;
		DateTime create_date = GameTools.GetDateTimeFromNeedServerTime(roleCreateTime);

		// Adding openDay whole days to the creation timestamp and removing the creation clock time
		// gives a midnight. Created at 15:00 (54000 s into the day) and on day 2, yu = created +
		// 172800 - 54000, which is creation-date midnight plus two days, the start of day 3.
		int yu = roleCreateTime + getOpenDay() * 24 * 60 * 60 - create_date.Hour * 60 * 60 - create_date.Minute * 60 - create_date.Second;

		// The extra second makes the countdown end just past the boundary, so getOpenDay already
		// reports the new day when TimeEndFinal runs.
		int time1 =(int) (GameTools.GetDateTimeFromNeedServerTime(yu) - GameTools.GetDateTimeFromServerTime()).TotalSeconds + 1;
		// A negative remainder is only logged; the same value still goes to the timer.
		if (time1 < 0)
		{
			UnityEngine.Debug.Log("-- silent -- time is error : ActCarnivalItemPanel.setStartTimeWarth()-->> line:167");
		}
		time.SetIntervalTime(time1, TimeEndFinal);
	}



	/// <summary>
	/// Must run before anything that reads listConfigCarnivalAct_2.
	/// </summary>
	private void initTableData(int carnivalId)
	{
		this.carnivalId = carnivalId;

		configCarnivalAct_2 = StaticDataPool.configCarnivalActivity_2;
		listConfigCarnivalAct_2 = configCarnivalAct_2.GetStaticDataVoByCarnivalId(this.carnivalId);


	}

	/// <summary>
	/// Rebuilds the title buttons from scratch, one per config row, and hands them to title_group.
	/// </summary>
	private void initTitleBtns()
	{
		int titleCount = listConfigCarnivalAct_2.Count;
		btns = new SelectBtn[titleCount];
		ruby = new GameObject[titleCount];

		// Destroy takes effect at the end of the frame, so old buttons still exist during this
		// call.
		foreach (Transform child in title_grid.transform)
		{
			Destroy(child.gameObject);
		}
		// The grid is parked off screen while it is being filled and is moved back after the
		// reposition is requested.
		title_grid.transform.localPosition = GameTools.BTN_HIDE_POSITION;
		for (int i = 0; i < listConfigCarnivalAct_2.Count; i++)
		{
			GameObject itemObj = NGUITools.AddChild(title_grid.gameObject, title_item_template.gameObject);
			itemObj.SetActive(true);
			// Names come out as btn_title1, btn_title2 and so on, matching the 1-based SelectBtn
			// index.
			itemObj.name = FixTool.GetArrStringToString(new string[] { "btn_title", (i + 1).ToString() });
			// The 1-based index is what title_group passes to chargeIndexByBtnTitle, which
			// subtracts 1 to reach the row.
			itemObj.GetComponent<SelectBtn>().index = i + 1;

			GameObject titleObj = itemObj.transform.Find("title").gameObject;
			if (titleObj != null)
			{
				titleObj.GetComponent<UILabel>().text = listConfigCarnivalAct_2[i].name;
			}


			//设置红点
			GameObject ruby_item = itemObj.transform.Find("ruby").gameObject;
			if (ruby_item != null)
			{
				ruby[i] = ruby_item;
			}
			btns[i] = itemObj.GetComponent<SelectBtn>();
		}
		// The new array replaces any earlier one; addUIEventListener then hooks clicks on these
		// buttons.
		title_group.selects = btns;
		title_group.addUIEventListener();

		title_grid.repositionNow = true;
		title_grid.transform.localPosition = titleGridPosition;
	}

	/// <summary>
	/// Refreshes every red dot. The argument is ignored, so the same method serves as the DataPool
	/// event handler and as a direct call with null.
	/// </summary>
	private void updateRubys(object obj)
	{
		ruby_reward_final.SetActive(GameTools.GetRubyView(RubyType.CARNIVAL_FINAL));
		btnAnimateCarnivalFinal.SetActive(GameTools.GetRubyView(RubyType.CARNIVAL_FINAL));
		for (int i = 0; i < listConfigCarnivalAct_2.Count; i++)
		{
			// Same id scheme as chargeIndexByBtnTitle: carnivalId 4 and i = 2 give 43,
			// ArenaTopRank.
			int carnivalTitleId = carnivalId * 10 + (i + 1);
			CarnivalTitleType carnivalTitleType = (CarnivalTitleType) carnivalTitleId;
			// Stays false for any id without a case, which hides that button's dot.
			bool view = false;
			switch (carnivalTitleType)
			{
				case CarnivalTitleType.CarnivalTitle_RoleLevel:
					view = GameTools.GetRubyView(RubyType.CARNIVAL_ROLE_LEVEL);
					break;
				case CarnivalTitleType.CarnivalTitle_EctypePass:
					view = GameTools.GetRubyView(RubyType.CARNIVAL_ECTYPE_PASS);
					break;
				case CarnivalTitleType.CarnivalTitle_HardEctypePass:
					view = GameTools.GetRubyView(RubyType.CARNIVAL_HARD_ECTYPE_PASS);
					break;
				case CarnivalTitleType.CarnivalTitle_SoulSkillUnlock:
					view = GameTools.GetRubyView(RubyType.CARNIVAL_SOUL_SKILL_UNLOCK);
					break;
				case CarnivalTitleType.CarnivalTitle_SoulSkillUp:
					view = GameTools.GetRubyView(RubyType.CARNIVAL_SOUL_SKILL_UP);
					break;
				case CarnivalTitleType.CarnivalTitle_SoulQuality:
					view = GameTools.GetRubyView(RubyType.CARNIVAL_SOUL_QUALITY);
					break;
				case CarnivalTitleType.CarnivalTitle_EquipQuality:
					view = GameTools.GetRubyView(RubyType.CARNIVAL_EQUIP_QUALITY);
					break;
				case CarnivalTitleType.CarnivalTitle_EquipStrength:
					view = GameTools.GetRubyView(RubyType.CARNIVAL_EQUIP_STRENGTH);
					break;
				case CarnivalTitleType.CarnivalTitle_GetStrengthMaterial:
					view = GameTools.GetRubyView(RubyType.CARNIVAL_GET_STRENGTH_MATERIAL);
					break;
				case CarnivalTitleType.CarnivalTitle_ArenaAtkNum:
					view = GameTools.GetRubyView(RubyType.CARNIVAL_ARENA_ATK_NUM);
					break;
				case CarnivalTitleType.CarnivalTitle_ArenaWinNum:
					view = GameTools.GetRubyView(RubyType.CARNIVAL_ARENA_WIN_NUM);
					break;
				case CarnivalTitleType.CarnivalTitle_ArenaTopRank:
					view = GameTools.GetRubyView(RubyType.CARNIVAL_ARENA_TOP_RANK);
					break;
				case CarnivalTitleType.CarnivalTitle_TowerWin:
					view = GameTools.GetRubyView(RubyType.CARNIVAL_TOWER_WIN);
					break;
				case CarnivalTitleType.CarnivalTitle_Expedition:
					view = GameTools.GetRubyView(RubyType.CARNIVAL_EXPEDITION);
					break;
				case CarnivalTitleType.CarnivalTitle_ForcesWarWin:
					view = GameTools.GetRubyView(RubyType.CARNIVAL_FORCES_WAR_WIN);
					break;
			}

			ruby[i].SetActive(view);
		}
	}




	/// <summary>
	/// Only opens the final reward panel; nothing on this panel changes.
	/// </summary>
	private void btnClickRewardFinal(GameObject go)
	{
		GameTools.OpenPanelID(PANEL_ID.CarnivalAct_finalreward);
	}

	/// <summary>
	/// Takes a raw protobuf payload as a byte array. The message type is chosen from carnivalTitle,
	/// the title last set by chargeIndexByBtnTitle.
	/// </summary>
	public void OnResponseCarnivalResponse(object arg)
	{
		byte[] data = (byte[]) arg;
		Stream ms = new MemoryStream(data);

		//如果奖励表格不为空，先清空里面的东西
		for (int c = reward_grid.transform.childCount - 1; c >= 0; c--)
		{
			// Counting down is needed because DestroyImmediate detaches each child at once and
			// shrinks childCount; removing them now keeps old items out of the later reposition.
			GameObject.DestroyImmediate(reward_grid.transform.GetChild(c).gameObject);
		}



		switch (carnivalTitle)
		{
			// NoType only clears the grid and resets the scroll view below.
			case CarnivalTitleType.CarnivalTitle_NoType:
				break;
			// Single-number titles pass one progress value and the claimed bitmask to
			// addRewardItemOneCondition; role level shows unmet rows as Btn_No_touch, while most
			// others use Btn_Go_To.
			case CarnivalTitleType.CarnivalTitle_RoleLevel:
				CarnivalRoleLevelResponse response111 =
					ProtoBuf.Serializer.Deserialize<CarnivalRoleLevelResponse>(ms);
				Config_Carnival_All_Pool configRoleLevelPool = StaticDataPool.config_carnival_role_level_Pool;
				addRewardItemOneCondition(configRoleLevelPool, response111.role_lv, response111.has_reward,
					ActCarnivalRewardItem.BtnState.Btn_No_touch);
				break;
			// Stage titles pass the per-stage pass list, keyed by ectype id, to
			// addRewardItemOneConditionEctype.
			case CarnivalTitleType.CarnivalTitle_EctypePass:
				CarnivalEctypePassResponse response156 =
					ProtoBuf.Serializer.Deserialize<CarnivalEctypePassResponse>(ms);
				Config_Carnival_All_Pool configEctypePassPool = StaticDataPool.config_carnival_ectype_pass_Pool;
				addRewardItemOneConditionEctype(configEctypePassPool,response156.ectype_pass_lst, response156.has_reward,
					ActCarnivalRewardItem.BtnState.Btn_Go_To);
				break;
			case CarnivalTitleType.CarnivalTitle_HardEctypePass:
				CarnivalHardEctypePassResponse response157 =
					ProtoBuf.Serializer.Deserialize<CarnivalHardEctypePassResponse>(ms);
				// Hard stages share the stage routine but read their own config pool.
				Config_Carnival_All_Pool configPassPool = StaticDataPool.config_carnival_ectype_hard_pass_Pool;
				addRewardItemOneConditionEctype(configPassPool,response157.ectype_pass_lst, response157.has_reward,
					ActCarnivalRewardItem.BtnState.Btn_Go_To);
				break;
			case CarnivalTitleType.CarnivalTitle_SoulSkillUnlock:
				// Titles whose progress is a list keyed by a second value decode the payload again
				// from arg inside their own methods.
				addRewardItemSoulSkillUnlock(arg);
				break;
			case CarnivalTitleType.CarnivalTitle_SoulSkillUp:
				CarnivalSoulSkillUpResponse response153 =
					ProtoBuf.Serializer.Deserialize<CarnivalSoulSkillUpResponse>(ms);
				Config_Carnival_All_Pool configSoulSkillUpPool = StaticDataPool.config_carnival_soul_skill_up_num_Pool;
				addRewardItemOneCondition(configSoulSkillUpPool, response153.soul_skill_up_num, response153.has_reward,
					ActCarnivalRewardItem.BtnState.Btn_Go_To);
				break;
			case CarnivalTitleType.CarnivalTitle_SoulQuality:
				addRewardItemSoulQuality(arg);
				break;
			case CarnivalTitleType.CarnivalTitle_EquipQuality:
				addRewardItemEquipQuality(arg);
				break;
			case CarnivalTitleType.CarnivalTitle_EquipStrength:
				addRewardItemEquipStrength(arg);
				break;
			case CarnivalTitleType.CarnivalTitle_GetStrengthMaterial:
				addRewardItemGetStrengthMaterial(arg);
				break;
			case CarnivalTitleType.CarnivalTitle_ArenaAtkNum:
				CarnivalArenaAtkNumResponse response141 =
					ProtoBuf.Serializer.Deserialize<CarnivalArenaAtkNumResponse>(ms);
				Config_Carnival_All_Pool configArenaAtkCountPool = StaticDataPool.config_carnival_arena_atk_num_pool;
				addRewardItemOneCondition(configArenaAtkCountPool, response141.num, response141.has_reward,
					ActCarnivalRewardItem.BtnState.Btn_Go_To);
				break;
			case CarnivalTitleType.CarnivalTitle_ArenaWinNum:
				CarnivalArenaWinNumResponse response142 =
					ProtoBuf.Serializer.Deserialize<CarnivalArenaWinNumResponse>(ms);
				Config_Carnival_All_Pool configArenaWinPool = StaticDataPool.config_carnival_arena_win_num_Pool;
				addRewardItemOneCondition(configArenaWinPool, response142.num, response142.has_reward,
					ActCarnivalRewardItem.BtnState.Btn_Go_To);
				break;
			// The extra type argument switches the comparison so that a lower rank counts as
			// better.
			case CarnivalTitleType.CarnivalTitle_ArenaTopRank:
				CarnivalArenaTopRankResponse response143 =
					ProtoBuf.Serializer.Deserialize<CarnivalArenaTopRankResponse>(ms);
				Config_Carnival_All_Pool configArenaRankPool = StaticDataPool.config_carnival_arena_top_rank_Pool;
				addRewardItemOneCondition(configArenaRankPool, response143.rank, response143.has_reward,
					ActCarnivalRewardItem.BtnState.Btn_Go_To, CarnivalTitleType.CarnivalTitle_ArenaTopRank);

				reward_grid.repositionNow = true;
				break;
			case CarnivalTitleType.CarnivalTitle_TowerWin:
				CarnivalTowerWinResponse responseWin =
					ProtoBuf.Serializer.Deserialize<CarnivalTowerWinResponse>(ms);
				Config_Carnival_All_Pool configTowerWinPool = StaticDataPool.config_carnival_tower_win_Pool;
				addRewardItemOneCondition(configTowerWinPool, responseWin.num, responseWin.has_reward,
					ActCarnivalRewardItem.BtnState.Btn_Go_To);
				break;
			case CarnivalTitleType.CarnivalTitle_Expedition:
				CarnivalExpeditionResponse responseExpedition =
					ProtoBuf.Serializer.Deserialize<CarnivalExpeditionResponse>(ms);
				Config_Carnival_All_Pool configExpeditionPool = StaticDataPool.config_carnival_expedition_Pool;
				addRewardItemOneCondition(configExpeditionPool, responseExpedition.num, responseExpedition.has_reward,
					ActCarnivalRewardItem.BtnState.Btn_Go_To);
				break;
			case CarnivalTitleType.CarnivalTitle_ForcesWarWin:
				CarnivalForcesWarWinResponse responseForcesWarWin =
					ProtoBuf.Serializer.Deserialize<CarnivalForcesWarWinResponse>(ms);
				Config_Carnival_All_Pool configForcesWarWinPool = StaticDataPool.config_carnival_forces_war_win_Pool;
				addRewardItemOneCondition(configForcesWarWinPool, responseForcesWarWin.num,
					responseForcesWarWin.has_reward, ActCarnivalRewardItem.BtnState.Btn_Go_To);
				break;
		}

		// Requested once more for every title, so the grid lays out items spawned on any path.
		reward_grid.repositionNow = true;

		//如果点击的一级列表显示，则吧滚动的表盘进行复位
		scrollView.ResetPosition();
        // NGUI scrolling shifts both the panel transform and its clip offset, so both are put back
        // together.
        scrollView.transform.localPosition = oldpos;
		//在对剪裁区域初始化
		scrollView.GetComponent<UIPanel>().clipOffset = Vector2.zero;
	}

	/// <summary>
	/// condition1 is a material id and condition2 the count needed. For a row needing 20 of
	/// material 5, a reply holding 12 of material 5 puts the row in listSecond with Btn_Go_To. A
	/// row whose material has no entry in the reply is not displayed.
	/// </summary>
	private void addRewardItemGetStrengthMaterial(object arg)
	{
		byte[] data = (byte[]) arg;
		Stream ms = new MemoryStream(data);
		CarnivalGetStrengthMaterialResponse response =
			ProtoBuf.Serializer.Deserialize<CarnivalGetStrengthMaterialResponse>(ms);
		Config_Carnival_All_Pool config = StaticDataPool.config_carnival_get_strength_material_Pool;
		List<Cfg_Carnival_All> listFirst = new List<Cfg_Carnival_All>(); //第一个added and condition small
		List<Cfg_Carnival_All> listSecond = new List<Cfg_Carnival_All>(); //第二个
		List<Cfg_Carnival_All> listThird = new List<Cfg_Carnival_All>(); //第三个
		for (int i = 0; i < config._datapool.Count; i++)
		{
			Cfg_Carnival_All conCarAll = config._datapool[i];
			// Bit id of has_reward marks a claimed row: with has_reward 10 (binary 1010), rows 1
			// and 3 are claimed. C# masks int shift counts to five bits, so ids stay distinct only
			// from 0 to 31.
			bool has_reward = (response.has_reward & (1 << conCarAll.id)) != 0;
			if(!has_reward)
			{
				for (int j = 0; j < response.material_num.Count; j++)
				{
					MaterialNum itemMaterialNum = response.material_num[j];
					if (itemMaterialNum.id == conCarAll.condition1)
					{
						if(itemMaterialNum.num < conCarAll.condition2)
						{
							listSecond.Add(conCarAll);
						}
						else
						{
							// Claimable rows are spawned during this first pass, so they come
							// before the unmet and claimed rows.
							listFirst.Add(conCarAll);
							addOneNewRewardItem(conCarAll.id,
							itemMaterialNum.num, itemMaterialNum.id, ActCarnivalRewardItem.BtnState.Btn_get);
							break;
						}
					}
				}
			}
			else
			{
				listThird.Add(conCarAll);
			}
		}

		// listSecond holds only config rows, so the matching progress entry is looked up again to
		// show the current count.
		for (int k = 0; k < listSecond.Count; k++)
		{
			int tmp_item_num_k = 0;
			int tmp_item_second_id_k = 0;
			Cfg_Carnival_All configItem = listSecond[k];
			for (int j = 0; j < response.material_num.Count; j++)
			{
				MaterialNum itemMaterialNum = response.material_num[j];
				if (itemMaterialNum.id == configItem.condition1)
				{
					tmp_item_num_k = itemMaterialNum.num;
					tmp_item_second_id_k = itemMaterialNum.id;
					break;
				}
			}
			addOneNewRewardItem(listSecond[k].id, tmp_item_num_k, tmp_item_second_id_k, ActCarnivalRewardItem.BtnState.Btn_Go_To);
		}

		// Claimed rows come last; if no entry matches, both values stay 0.
		for (int j = 0; j < listThird.Count; j++)
		{
			int tmp_item_num_j =0;
			int tmp_item_second_id_j = 0;
			Cfg_Carnival_All configItem = listThird[j];
			for (int k = 0; k < response.material_num.Count; k++)
			{
				MaterialNum itemMaterialNum = response.material_num[k];
				if (itemMaterialNum.id == configItem.condition1)
				{
					tmp_item_num_j = itemMaterialNum.num;
					tmp_item_second_id_j = itemMaterialNum.id;
					break;
				}
			}
			addOneNewRewardItem(listThird[j].id, tmp_item_num_j, tmp_item_second_id_j, ActCarnivalRewardItem.BtnState.Btn_get_finish);
		}

		reward_grid.repositionNow = true;
	}

	/// <summary>
	/// condition2 is an equipment quality and condition1 the strengthen count needed at that
	/// quality; unmet rows show Btn_Go_To.
	/// </summary>
	private void addRewardItemEquipStrength(object arg)
	{
		byte[] data = (byte[]) arg;
		Stream ms = new MemoryStream(data);
		CarnivalEquipStrengthResponse response = ProtoBuf.Serializer.Deserialize<CarnivalEquipStrengthResponse>(ms);
		Config_Carnival_All_Pool config = StaticDataPool.config_carnival_equip_quality_strength_num_Pool;
		List<Cfg_Carnival_All> listFirst = new List<Cfg_Carnival_All>(); //第一个added and condition small
		List<Cfg_Carnival_All> listSecond = new List<Cfg_Carnival_All>(); //第二个
		List<Cfg_Carnival_All> listThird = new List<Cfg_Carnival_All>(); //第三个
		for (int i = 0; i < config._datapool.Count; i++)
		{
			Cfg_Carnival_All conCarAll = config._datapool[i];
			bool has_reward = (response.has_reward & (1 << conCarAll.id)) != 0;
			if(!has_reward)
			{
				for (int j = 0; j < response.equip_strength.Count; j++)
				{
					EquipStrength itemEquipStrength = response.equip_strength[j];
					// A row is judged only against the entry with the same quality; rows whose
					// quality has no entry are not displayed.
					if (itemEquipStrength.quality == conCarAll.condition2)
					{
						if(itemEquipStrength.strength_num < conCarAll.condition1)
						{
							listSecond.Add(conCarAll);
						}
						else
						{
							listFirst.Add(conCarAll);
							addOneNewRewardItem(conCarAll.id,
							itemEquipStrength.strength_num, itemEquipStrength.quality, ActCarnivalRewardItem.BtnState.Btn_get);
							break;
						}
					}
				}
			}
			else
			{
				listThird.Add(conCarAll);
			}
		}

		for (int k = 0; k < listSecond.Count; k++)
		{
			int tmp_item_num_k = 0;
			int tmp_item_second_id_k = 0;
			Cfg_Carnival_All configItem = listSecond[k];
			for (int j = 0; j < response.equip_strength.Count; j++)
			{
				EquipStrength itemEquipStrength = response.equip_strength[j];
				if (itemEquipStrength.quality == configItem.condition2)
				{
					tmp_item_num_k = itemEquipStrength.strength_num;
					tmp_item_second_id_k = itemEquipStrength.quality;
					break;
				}
			}
			addOneNewRewardItem(listSecond[k].id, tmp_item_num_k, tmp_item_second_id_k, ActCarnivalRewardItem.BtnState.Btn_Go_To);
		}

		for (int j = 0; j < listThird.Count; j++)
		{
			int tmp_item_num_j =0;
			int tmp_item_second_id_j = 0;
			Cfg_Carnival_All configItem = listThird[j];
			for (int k = 0; k < response.equip_strength.Count; k++)
			{
				EquipStrength itemEquipStrength = response.equip_strength[k];
				if (itemEquipStrength.quality == configItem.condition2)
				{
					tmp_item_num_j = itemEquipStrength.strength_num;
					tmp_item_second_id_j = itemEquipStrength.quality;
					break;
				}
			}
			addOneNewRewardItem(listThird[j].id, tmp_item_num_j, tmp_item_second_id_j, ActCarnivalRewardItem.BtnState.Btn_get_finish);
		}

		reward_grid.repositionNow = true;
	}

	/// <summary>
	/// condition2 is a quality and condition1 the number of equipment needed at that quality.
	/// </summary>
	private void addRewardItemEquipQuality(object arg)
	{
		byte[] data = (byte[]) arg;
		Stream ms = new MemoryStream(data);
		CarnivalEquipQualityResponse response = ProtoBuf.Serializer.Deserialize<CarnivalEquipQualityResponse>(ms);
		Config_Carnival_All_Pool config = StaticDataPool.config_carnival_equip_quality_num_Pool;
		List<Cfg_Carnival_All> listFirst = new List<Cfg_Carnival_All>(); //第一个added and condition small
		List<Cfg_Carnival_All> listSecond = new List<Cfg_Carnival_All>(); //第二个
		List<Cfg_Carnival_All> listThird = new List<Cfg_Carnival_All>(); //第三个
		for (int i = 0; i < config._datapool.Count; i++)
		{
			Cfg_Carnival_All conCarAll = config._datapool[i];
			bool has_reward = (response.has_reward & (1 << conCarAll.id)) != 0;
			if(!has_reward)
			{
				for (int j = 0; j < response.equip_quality.Count; j++)
				{
					EquipQuality itemEquipQuality = response.equip_quality[j];
					if (itemEquipQuality.quality == conCarAll.condition2)
					{
						if(itemEquipQuality.equip_num < conCarAll.condition1)
						{
							listSecond.Add(conCarAll);
						}
						else
						{
							listFirst.Add(conCarAll);
							addOneNewRewardItem(conCarAll.id,
							itemEquipQuality.equip_num, itemEquipQuality.quality, ActCarnivalRewardItem.BtnState.Btn_get);
							break;
						}
					}
				}
			}
			else
			{
				listThird.Add(conCarAll);
			}
		}

		for (int k = 0; k < listSecond.Count; k++)
		{
			int tmp_item_num_k = 0;
			int tmp_item_second_id_k = 0;
			Cfg_Carnival_All configItem = listSecond[k];
			for (int j = 0; j < response.equip_quality.Count; j++)
			{
					EquipQuality itemEquipQuality = response.equip_quality[j];
					if (itemEquipQuality.quality == configItem.condition2)
					{
					tmp_item_num_k = itemEquipQuality.equip_num;
					tmp_item_second_id_k = itemEquipQuality.quality;
						break;
					}
			}

			// Unlike the strengthen title, unmet quality rows show Btn_No_touch.
			addOneNewRewardItem(listSecond[k].id, tmp_item_num_k, tmp_item_second_id_k, ActCarnivalRewardItem.BtnState.Btn_No_touch);
		}

		for (int j = 0; j < listThird.Count; j++)
		{
			int tmp_item_num_j = 0;
			int tmp_item_second_id_j = 0;
			Cfg_Carnival_All configItem = listThird[j];
			for (int k = 0; k < response.equip_quality.Count; k++)
			{
				EquipQuality itemEquipQuality = response.equip_quality[k];
				if (itemEquipQuality.quality == configItem.condition2)
				{
					tmp_item_num_j = itemEquipQuality.equip_num;
					tmp_item_second_id_j = itemEquipQuality.quality;
					break;
				}
			}
			addOneNewRewardItem(listThird[j].id, tmp_item_num_j, tmp_item_second_id_j, ActCarnivalRewardItem.BtnState.Btn_get_finish);
		}

		reward_grid.repositionNow = true;
	}

	/// <summary>
	/// condition2 is a quality and condition1 the number of souls needed at that quality; unmet
	/// rows show Btn_No_touch.
	/// </summary>
	private void addRewardItemSoulQuality(object arg)
	{
		byte[] data = (byte[]) arg;
		Stream ms = new MemoryStream(data);
		CarnivalSoulQualityResponse response = ProtoBuf.Serializer.Deserialize<CarnivalSoulQualityResponse>(ms);
		Config_Carnival_All_Pool config = StaticDataPool.config_carnival_soul_quality_num_Pool;
		List<Cfg_Carnival_All> listFirst = new List<Cfg_Carnival_All>(); //第一个added and condition small
		List<Cfg_Carnival_All> listSecond = new List<Cfg_Carnival_All>(); //第二个
		List<Cfg_Carnival_All> listThird = new List<Cfg_Carnival_All>(); //第三个
		for (int i = 0; i < config._datapool.Count; i++)
		{
			Cfg_Carnival_All conCarAll = config._datapool[i];
			bool has_reward = (response.has_reward & (1 << conCarAll.id)) != 0;
			if(!has_reward)
			{
				for (int j = 0; j < response.soul_quality.Count; j++)
				{
					SoulQuality itemSoulQuality = response.soul_quality[j];
					if (itemSoulQuality.quality == conCarAll.condition2)
					{
						if(itemSoulQuality.soul_num < conCarAll.condition1)
						{
							listSecond.Add(conCarAll);
						}
						else
						{
							listFirst.Add(conCarAll);
							addOneNewRewardItem(conCarAll.id,
							itemSoulQuality.soul_num, itemSoulQuality.quality, ActCarnivalRewardItem.BtnState.Btn_get);
							break;
						}
					}
				}
			}
			else
			{
				listThird.Add(conCarAll);
			}
		}

		for (int k = 0; k < listSecond.Count; k++)
		{
			int tmp_item__second_id_k = 0;
			int tmp_item_num_k = 0;
			Cfg_Carnival_All configItem = listSecond[k];
			for (int j = 0; j < response.soul_quality.Count; j++)
			{
				SoulQuality itemSoulQuality = response.soul_quality[j];
				if (itemSoulQuality.quality == configItem.condition2)
				{
					tmp_item_num_k = itemSoulQuality.soul_num;
					tmp_item__second_id_k = itemSoulQuality.quality;
					break;
				}
			}
			addOneNewRewardItem(listSecond[k].id, tmp_item_num_k, tmp_item__second_id_k, ActCarnivalRewardItem.BtnState.Btn_No_touch);
		}

		for (int j = 0; j < listThird.Count; j++)
		{
			int tmp_item__second_id_j = 0;
			int tmp_item_num_j = 0;
			Cfg_Carnival_All configItem = listThird[j];
			for (int k = 0; k < response.soul_quality.Count; k++)
			{
				SoulQuality itemSoulQuality = response.soul_quality[k];
				if (itemSoulQuality.quality == configItem.condition2)
				{
					tmp_item_num_j = itemSoulQuality.soul_num;
					tmp_item__second_id_j = itemSoulQuality.quality;
					break;
				}
			}
			addOneNewRewardItem(listThird[j].id, tmp_item_num_j, tmp_item__second_id_j, ActCarnivalRewardItem.BtnState.Btn_get_finish);
		}

		reward_grid.repositionNow = true;
	}






	/// <summary>
	/// condition2 is the number of unlocked skills and condition1 the number of souls needed with
	/// that many; unmet rows show Btn_Go_To.
	/// </summary>
	private void addRewardItemSoulSkillUnlock(object arg)
	{
		byte[] data = (byte[]) arg;
		Stream ms = new MemoryStream(data);
		CarnivalSoulSkillUnlockResponse response = ProtoBuf.Serializer.Deserialize<CarnivalSoulSkillUnlockResponse>(ms);
		Config_Carnival_All_Pool config = StaticDataPool.config_carnival_soul_skill_unlock_Pool;
		List<Cfg_Carnival_All> listFirst = new List<Cfg_Carnival_All>(); //第一个added and condition small
		List<Cfg_Carnival_All> listSecond = new List<Cfg_Carnival_All>(); //第二个
		List<Cfg_Carnival_All> listThird = new List<Cfg_Carnival_All>(); //第三个
		for (int i = 0; i < config._datapool.Count; i++)
		{
			Cfg_Carnival_All conCarAll = config._datapool[i];
			bool has_reward = (response.has_reward & (1 << conCarAll.id)) != 0;
			if(!has_reward)
			{
				
				for (int j = 0; j < response.soul_skill_unlock.Count; j++)
				{
					SoulSkillUnlock itemSoulSkillUnlock = response.soul_skill_unlock[j];
					if (itemSoulSkillUnlock.unlock_num == conCarAll.condition2)
					{
						if(itemSoulSkillUnlock.soul_num < conCarAll.condition1)
						{
							listSecond.Add(conCarAll);
						}
						else
						{
							listFirst.Add(conCarAll);
							addOneNewRewardItem(conCarAll.id,
							itemSoulSkillUnlock.soul_num, itemSoulSkillUnlock.unlock_num, ActCarnivalRewardItem.BtnState.Btn_get);
							break;
						}
					}
				}
			}
			else
			{
				listThird.Add(conCarAll);
			}
		}
		for (int k = 0; k < listSecond.Count; k++)
		{
			int tmp_item_num_k = 0;
			int tmp_item_quality_k = 0;
			Cfg_Carnival_All configItem = listSecond[k];
			for (int j = 0; j < response.soul_skill_unlock.Count; j++)
			{
				SoulSkillUnlock itemSoulSkillUnlock = response.soul_skill_unlock[j];
				if (itemSoulSkillUnlock.unlock_num == configItem.condition2)
				{
					tmp_item_num_k = itemSoulSkillUnlock.soul_num;
					tmp_item_quality_k = itemSoulSkillUnlock.unlock_num;
					break;
				}
			}
			addOneNewRewardItem(listSecond[k].id, tmp_item_num_k, tmp_item_quality_k, ActCarnivalRewardItem.BtnState.Btn_Go_To);

		}
		for (int j = 0; j < listThird.Count; j++)
		{
			int tmp_item_num_j = 0;
			int tmp_item_quality_j = 0;
			Cfg_Carnival_All configItem = listThird[j];
			for (int k = 0; k < response.soul_skill_unlock.Count; k++)
			{
				SoulSkillUnlock itemSoulSkillUnlock = response.soul_skill_unlock[k];
				if (itemSoulSkillUnlock.unlock_num == configItem.condition2)
				{
					tmp_item_num_j = itemSoulSkillUnlock.soul_num;
					tmp_item_quality_j = itemSoulSkillUnlock.unlock_num;
					break;
				}
			}
			addOneNewRewardItem(listThird[j].id, tmp_item_num_j, tmp_item_quality_j, ActCarnivalRewardItem.BtnState.Btn_get_finish);

		}
		reward_grid.repositionNow = true;
	}
	/// <summary>
	/// condition1 is an ectype id. can_reward of 0 means the stage is not yet met, and any other
	/// value makes the row claimable. The item receives the ectype id and can_reward as its two
	/// condition values. Unmet rows take the caller's state, and rows whose stage has no entry are
	/// not displayed.
	/// </summary>
	private void addRewardItemOneConditionEctype(Config_Carnival_All_Pool config_carnival_All_Pool, List<EctypePass>res_parameter1,
		int res_parameter2, ActCarnivalRewardItem.BtnState btnStateNoTouch)
	{
		List<Cfg_Carnival_All> listFirst = new List<Cfg_Carnival_All>(); //第一个added and condition small
		List<Cfg_Carnival_All> listSecond = new List<Cfg_Carnival_All>(); //第二个
		List<Cfg_Carnival_All> listThird = new List<Cfg_Carnival_All>(); //第三个
		for (int i = 0; i < config_carnival_All_Pool._datapool.Count; i++)
		{
			Cfg_Carnival_All conCarAll = config_carnival_All_Pool._datapool[i];

			bool has_reward = (res_parameter2 & (1 << conCarAll.id)) != 0;
			if(!has_reward)
			{
				
				for (int j = 0; j < res_parameter1.Count; j++)
				{
					EctypePass ectype = res_parameter1[j];
					int type = ectype.ectype_id;
					if (type == conCarAll.condition1)
					{
						if(ectype.can_reward == 0)
						{
							listSecond.Add(conCarAll);
						}
						else
						{
							listFirst.Add(conCarAll);
							addOneNewRewardItem(conCarAll.id, ectype.ectype_id,ectype.can_reward,
							ActCarnivalRewardItem.BtnState.Btn_get);
						}
						// Stops at the first entry with the row's ectype id, whichever branch was
						// taken.
						break;
					}
				}
			}
			else
			{
				listThird.Add(conCarAll);
			}
		}
		for (int i = 0; i < listSecond.Count; i++)
		{
			int secondEctypeId = 0;
			int secondCan_reward = 0;
			Cfg_Carnival_All configItem = listSecond[i];
			for (int j = 0; j < res_parameter1.Count; j++)
			{
				EctypePass ectype = res_parameter1[j];
				if (ectype.ectype_id == configItem.condition1)
				{
					secondEctypeId = ectype.ectype_id;
					secondCan_reward = ectype.can_reward;
					break;
				}
			}
			addOneNewRewardItem(listSecond[i].id, secondEctypeId, secondCan_reward, btnStateNoTouch);

		}
		for (int i = 0; i < listThird.Count; i++)
		{
			int thirdEctypeId = 0;
			int thirdCan_reward = 0;
			Cfg_Carnival_All configItem = listThird[i];
			for (int j = 0; j < res_parameter1.Count; j++)
			{
				EctypePass ectype = res_parameter1[j];
				if (ectype.ectype_id == configItem.condition1)
				{
					thirdEctypeId = ectype.ectype_id;
					thirdCan_reward = ectype.can_reward;
					break;
				}
			}
			addOneNewRewardItem(listThird[i].id, thirdEctypeId,thirdCan_reward, ActCarnivalRewardItem.BtnState.Btn_get_finish);

		}
		// Reposition runs immediately here, while the other list routines set repositionNow
		// instead.
		reward_grid.Reposition();
	}

	/// <summary>
	/// Compares one progress number against condition1 for every row. Unmet and claimed rows all
	/// show the same progress, with 0 as the second condition. The default type means that reaching
	/// or passing condition1 makes a row claimable.
	/// </summary>
	private void addRewardItemOneCondition(Config_Carnival_All_Pool config_carnival_All_Pool, int res_parameter1,
		int res_parameter2, ActCarnivalRewardItem.BtnState btnStateNoTouch, CarnivalTitleType type = CarnivalTitleType.CarnivalTitle_NoType)
	{

		List<Cfg_Carnival_All> listFirst = new List<Cfg_Carnival_All>(); //第一个added and condition small
		List<Cfg_Carnival_All> listSecond = new List<Cfg_Carnival_All>(); //第二个
		List<Cfg_Carnival_All> listThird = new List<Cfg_Carnival_All>(); //第三个
		for (int i = 0; i < config_carnival_All_Pool._datapool.Count; i++)
		{
			Cfg_Carnival_All conCarAll = config_carnival_All_Pool._datapool[i];

			bool has_reward = (res_parameter2 & (1 << conCarAll.id)) != 0;
			if(!has_reward)
			{
				
				if (CarnivalTitleType.CarnivalTitle_ArenaTopRank == type)
				{
					//竞技场 玩家排名只能小于配置的排名,竞技场需要单独处理
					if (res_parameter1 > conCarAll.condition1 || res_parameter1 <= 0)
					{
						listSecond.Add(conCarAll);
					}
					else
					{
						listFirst.Add(conCarAll);
						addOneNewRewardItem(conCarAll.id,
						res_parameter1, 0, ActCarnivalRewardItem.BtnState.Btn_get);
					}
				}
				else
				{
					// Role level 30 against a row needing 25 goes to the claimable branch; level
					// 20 stays unmet.
					if (res_parameter1 < conCarAll.condition1)
					{
						listSecond.Add(conCarAll);
					}
					else
					{
						listFirst.Add(conCarAll);
						addOneNewRewardItem(conCarAll.id,
						res_parameter1, 0, ActCarnivalRewardItem.BtnState.Btn_get);
					}
				}


			}
			else
			{
				listThird.Add(conCarAll);
			}
		}
		for (int i = 0; i < listSecond.Count; i++)
		{
			addOneNewRewardItem(listSecond[i].id,
				res_parameter1, 0, btnStateNoTouch);
		}
		for (int i = 0; i < listThird.Count; i++)
		{
			addOneNewRewardItem(listThird[i].id,
				res_parameter1, 0, ActCarnivalRewardItem.BtnState.Btn_get_finish);
		}

		reward_grid.Reposition();
	}

	/// <summary>
	/// Wraps one item description in a one-element ArrayList for SpawnDragItems. The coroutine is
	/// hosted on GameMain, so it is not stopped by disabling this panel. carnivalTitle is stored
	/// into the info at the moment of the call.
	/// </summary>
	private void addOneNewRewardItem(int itemId, int condition1, int condition2, ActCarnivalRewardItem.BtnState btnState)
	{
		ArrayList arrayList = new ArrayList();

		arrayList.Add(new ActCarnivalRewardItemInfo()
		{
			actCarnivalParent = this,
			carnivalTitleType = carnivalTitle,
			btnState = btnState,
			tableIndex = itemId,
			condition1 = condition1,
			condition2 = condition2
		});
		string itemName = DragItem.carnivalRewardItem;

		GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(reward_grid, arrayList, itemName, 1));
	}
	/// <summary>
	/// Title grid position saved in Awake and restored at the end of initTitleBtns.
	/// </summary>
	private Vector3 titleGridPosition;
}
