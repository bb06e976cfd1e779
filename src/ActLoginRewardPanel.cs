/*
 * Shows a login-reward panel one reward day at a time and lets the player claim that day's reward.
 * Awake hides the day markers, the claim button, its label and the reward grid, and wires both
 * close buttons. Start hooks the tab group and the claim button, then asks the server for the
 * player's login-reward state. The public ShowRewardView picks the first config entry whose id has
 * not been received yet and passes its day to BtnChangeIndex, which stores currDay, rebuilds the
 * view from that day's config row and then sets the claim button. currDayOfCfgLoginReward is
 * shared state read by ShowOrCreateReward, BtnStateAndLabel and BtnGetOnClick, so InitView must
 * run before any of them.
 */
using System;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class ActLoginRewardPanel : MonoBehaviour
{
	/// <summary>
	/// Day tabs whose callback is BtnChangeIndex; Awake disables them and only ShowRewardView
	/// enables them again, and only when it finds an unclaimed day.
	/// </summary>
	public SelectGroup btnSelectGroup;

	public UILabel labRewardDayTips;

	public UILabel labRewardInfo;

	/// <summary>
	/// There is one marker object per reward day, but only for days 2 to 7, 9, 12 and 15, matching
	/// the switch cases below; ShowDayRewardItemLeft keeps at most one of them visible.
	/// </summary>
	public GameObject Day2RewardItemShow;

	public GameObject Day3RewardItemShow;

	public GameObject Day4RewardItemShow;

	public GameObject Day5RewardItemShow;

	public GameObject Day6RewardItemShow;

	public GameObject Day7RewardItemShow;

	public GameObject Day9RewardItemShow;

	public GameObject Day12RewardItemShow;

	public GameObject Day15RewardItemShow;

    public GameObject btnGet;

	public UILabel labBtnGet;

    public GameObject btnCanel;

	public UIGrid gridItem;

	/// <summary>
	/// Config row for currDay, assigned in InitView; it stays null until the first InitView, so the
	/// methods that read it must not run before that.
	/// </summary>
	private Cfg_Login_Reward currDayOfCfgLoginReward;
	
	private GameObject backbtn;

	/// <summary>
	/// Day on display; it starts at 2 and is redisplayed by ShowRewardView when every config entry
	/// has already been received.
	/// </summary>
	public int currDay = 2;

	private void Awake()
	{
		this.HideAllDayRewardItemLeft();
		this.btnGet.SetActive(false);
		this.labBtnGet.gameObject.SetActive(false);
		this.gridItem.gameObject.SetActive(false);
        UIEventListener.Get(this.btnCanel).onClick = delegate(GameObject go)
		{
			GameTools.ClosePanelIDManage(PANEL_ID.Act_Login_Reward_Panel);
		};
        backbtn = TransformHelper.FindChild(base.transform, "BackBtn");
        UIEventListener.Get(this.backbtn).onClick = delegate(GameObject go)
		{
			GameTools.ClosePanelIDManage(PANEL_ID.Act_Login_Reward_Panel);
		};
		// The tabs stay inert until ShowRewardView has chosen a starting day.
		this.btnSelectGroup.enabled = false;
	}

	/// <summary>
	/// Hooks the tab and claim handlers first, then requests the player's login-reward state.
	/// </summary>
	private void Start()
	{
		this.btnSelectGroup.callBack = new Action<int>(this.BtnChangeIndex);
        UIEventListener.Get(this.btnGet).onClick = new Action<GameObject>(this.BtnGetOnClick);
		Core.GGameMsgProcess.GetInstance().SendGetLoginRewardInfo();
	}

	/// <summary>
	/// The config row must be loaded first because ShowOrCreateReward and the later steps read it;
	/// the grid is switched on only after it has been filled.
	/// </summary>
	private void InitView()
	{
		this.currDayOfCfgLoginReward = StaticDataPool.configLoginRewardPool.GetLoginRewardVoByDay(this.currDay);
		this.ShowDayRewardItemLeft(this.currDay);
		this.ShowOrCreateReward(true);
		this.InitRewardDayLabel(this.currDay);
		this.InitRewardInfoLabel(this.currDay);
		this.gridItem.gameObject.SetActive(true);
	}

	/// <summary>
	/// Maps each reward day to a text entry and turns literal backslash-n sequences into real line
	/// breaks; a day outside the nine cases leaves the previous text unchanged.
	/// </summary>
	private void InitRewardDayLabel(int day)
	{
		switch (day)
		{
		case 2:
			this.labRewardDayTips.text = GameTools.GetErrCodeText(3156).Replace("\\n", "\n");
			break;
		case 3:
			this.labRewardDayTips.text = GameTools.GetErrCodeText(3157).Replace("\\n", "\n");
			break;
		case 4:
			this.labRewardDayTips.text = GameTools.GetErrCodeText(3158).Replace("\\n", "\n");
			break;
		case 5:
			this.labRewardDayTips.text = GameTools.GetErrCodeText(3159).Replace("\\n", "\n");
			break;
		case 6:
			this.labRewardDayTips.text = GameTools.GetErrCodeText(3160).Replace("\\n", "\n");
			break;
		case 7:
			this.labRewardDayTips.text = GameTools.GetErrCodeText(3161).Replace("\\n", "\n");
			break;
		case 9:
			this.labRewardDayTips.text = GameTools.GetErrCodeText(3162).Replace("\\n", "\n");
			break;
		case 12:
			this.labRewardDayTips.text = GameTools.GetErrCodeText(3163).Replace("\\n", "\n");
			break;
		case 15:
			this.labRewardDayTips.text = GameTools.GetErrCodeText(3164).Replace("\\n", "\n");
			break;
		}
	}

	/// <summary>
	/// Same day-to-text mapping for the description label; days 9 and 12 use the same text entries
	/// as days 4 and 5.
	/// </summary>
	private void InitRewardInfoLabel(int day)
	{
		switch (day)
		{
		case 2:
			this.labRewardInfo.text = GameTools.GetErrCodeText(3165).Replace("\\n", "\n");
			break;
		case 3:
			this.labRewardInfo.text = GameTools.GetErrCodeText(3166).Replace("\\n", "\n");
			break;
		case 4:
			this.labRewardInfo.text = GameTools.GetErrCodeText(3167).Replace("\\n", "\n");
			break;
		case 5:
			this.labRewardInfo.text = GameTools.GetErrCodeText(3168).Replace("\\n", "\n");
			break;
		case 6:
			this.labRewardInfo.text = GameTools.GetErrCodeText(3169).Replace("\\n", "\n");
			break;
		case 7:
			this.labRewardInfo.text = GameTools.GetErrCodeText(3170).Replace("\\n", "\n");
			break;
		case 9:
			this.labRewardInfo.text = GameTools.GetErrCodeText(3167).Replace("\\n", "\n");
			break;
		case 12:
			this.labRewardInfo.text = GameTools.GetErrCodeText(3168).Replace("\\n", "\n");
			break;
		case 15:
			this.labRewardInfo.text = GameTools.GetErrCodeText(3171).Replace("\\n", "\n");
			break;
		}
	}

	/// <summary>
	/// Gathers the six item slots of the current config row into one CommonReward; rewardFlag true
	/// draws it into gridItem, and false opens it as a popup through SceneMgr instead. InitView
	/// always passes true.
	/// </summary>
	public void ShowOrCreateReward(bool rewardFlag)
	{
		CommonReward commonReward = new CommonReward();
		this.AddRewardToCommonReward((int)this.currDayOfCfgLoginReward.item1_id, (int)this.currDayOfCfgLoginReward.item1_type, (int)this.currDayOfCfgLoginReward.item1_num, commonReward);
		this.AddRewardToCommonReward((int)this.currDayOfCfgLoginReward.item2_id, (int)this.currDayOfCfgLoginReward.item2_type, (int)this.currDayOfCfgLoginReward.item2_num, commonReward);
		this.AddRewardToCommonReward((int)this.currDayOfCfgLoginReward.item3_id, (int)this.currDayOfCfgLoginReward.item3_type, (int)this.currDayOfCfgLoginReward.item3_num, commonReward);
		this.AddRewardToCommonReward((int)this.currDayOfCfgLoginReward.item4_id, (int)this.currDayOfCfgLoginReward.item4_type, (int)this.currDayOfCfgLoginReward.item4_num, commonReward);
		this.AddRewardToCommonReward((int)this.currDayOfCfgLoginReward.item5_id, (int)this.currDayOfCfgLoginReward.item5_type, (int)this.currDayOfCfgLoginReward.item5_num, commonReward);
		this.AddRewardToCommonReward((int)this.currDayOfCfgLoginReward.item6_id, (int)this.currDayOfCfgLoginReward.item6_type, (int)this.currDayOfCfgLoginReward.item6_num, commonReward);
		if (rewardFlag)
			GameTools.ShowCommonReward(this.gridItem, commonReward);
		else
			Singleton<SceneMgr>.Instance.CreateCommandPanel(commonReward, null);
	}

	/// <summary>
	/// Turns one config slot into part of the reward: types 1 and 2 become item drops with drop
	/// type 0 and 3, types 3 and 4 assign gold and diamond, and any other type is ignored. An id of
	/// 0 marks an empty slot, so a row holding one filled slot and five zero slots yields a single
	/// drop.
	/// </summary>
	public void AddRewardToCommonReward(int item_id, int item_type, int item_num, CommonReward commonReward)
	{
		if (item_id == 0 || commonReward == null)
			return;
		switch (item_type)
		{
		case 1:
			commonReward.item.Add(new ItemDrop
			{
				itemId = item_id,
				type = 0,
				num = item_num
			});
			break;
		case 2:
			commonReward.item.Add(new ItemDrop
			{
				itemId = item_id,
				type = 3,
				num = item_num
			});
			break;
		case 3:
			commonReward.gold = item_id;
			break;
		case 4:
			commonReward.diamond = item_id;
			break;
		}
	}

	private void HideAllDayRewardItemLeft()
	{
		this.Day2RewardItemShow.SetActive(false);
		this.Day3RewardItemShow.SetActive(false);
		this.Day4RewardItemShow.SetActive(false);
		this.Day5RewardItemShow.SetActive(false);
		this.Day6RewardItemShow.SetActive(false);
		this.Day7RewardItemShow.SetActive(false);
		this.Day9RewardItemShow.SetActive(false);
		this.Day12RewardItemShow.SetActive(false);
		this.Day15RewardItemShow.SetActive(false);
	}

	/// <summary>
	/// Hides every marker first, so only the chosen day's marker is visible; a day without a marker
	/// leaves all of them hidden.
	/// </summary>
	private void ShowDayRewardItemLeft(int day)
	{
		this.HideAllDayRewardItemLeft();
		switch (day)
		{
		case 2:
			this.Day2RewardItemShow.SetActive(true);
			break;
		case 3:
			this.Day3RewardItemShow.SetActive(true);
			break;
		case 4:
			this.Day4RewardItemShow.SetActive(true);
			break;
		case 5:
			this.Day5RewardItemShow.SetActive(true);
			break;
		case 6:
			this.Day6RewardItemShow.SetActive(true);
			break;
		case 7:
			this.Day7RewardItemShow.SetActive(true);
			break;
		case 9:
			this.Day9RewardItemShow.SetActive(true);
			break;
		case 12:
			this.Day12RewardItemShow.SetActive(true);
			break;
		case 15:
			this.Day15RewardItemShow.SetActive(true);
			break;
		}
	}

	/// <summary>
	/// A row that is already received gets a greyed button with one text; otherwise the gap between
	/// currDay and the player's login-day count decides. For example, with currDay 5, three days
	/// logged gives 2 (greyed, with "2" formatted into the text), four days gives 1 (greyed,
	/// different text), and five or more gives 0 or less, which enables the button.
	/// </summary>
	public void BtnStateAndLabel()
	{
		if (Singleton<ActivityGameModel>.Instance.listReceivedIdLoginReward.Contains((int)this.currDayOfCfgLoginReward.id))
		{
			this.labBtnGet.text = GameTools.GetErrCodeText(2007);
			NGUITools.SetButtonStateGreyDisabled(this.btnGet.GetComponent<UIButton>());
		}
		else
		{
			int num = this.currDay - Singleton<ActivityGameModel>.Instance.loginDaysLoginReward;
			if (num > 0)
			{
				if (num == 1)
				{
					this.labBtnGet.text = GameTools.GetErrCodeText(3172);
					NGUITools.SetButtonStateGreyDisabled(this.btnGet.GetComponent<UIButton>());
				}
				else if (num > 1)
				{
					this.labBtnGet.text = GameTools.GetErrCodeText(3173, new string[]
					{
						num.ToString()
					});
					NGUITools.SetButtonStateGreyDisabled(this.btnGet.GetComponent<UIButton>());
				}
			}
			else
			{
				this.labBtnGet.text = GameTools.GetErrCodeText(2008);
				NGUITools.SetButtonStateNormal(this.btnGet.GetComponent<UIButton>());
			}
		}
		// The button and its label appear only after their state has been set, so they never show
		// the hidden state left by Awake.
		this.labBtnGet.gameObject.SetActive(true);
		this.btnGet.SetActive(true);
	}

	/// <summary>
	/// Walks the config pool in its stored order and selects the first entry whose id has not been
	/// received, so the pool's order decides which day opens. If every entry has been received,
	/// currDay is redisplayed and the tabs stay disabled.
	/// </summary>
	public void ShowRewardView()
	{
		for (int i = 0; i < StaticDataPool.configLoginRewardPool._datapool.Count; i++)
		{
			Cfg_Login_Reward cfg_Login_Reward = StaticDataPool.configLoginRewardPool._datapool[i];
			if (!Singleton<ActivityGameModel>.Instance.listReceivedIdLoginReward.Contains((int)cfg_Login_Reward.id))
			{
				this.BtnChangeIndex((int)cfg_Login_Reward.day);
				// The tab selection is set to the same day number that was passed to
				// BtnChangeIndex.
				this.btnSelectGroup.nowSelect = (int)cfg_Login_Reward.day;
				this.btnSelectGroup.enabled = true;
				return;
			}
		}
		this.BtnChangeIndex(this.currDay);
	}

	/// <summary>
	/// Single path for switching days, used by the tabs and by ShowRewardView; the view is rebuilt
	/// before BtnStateAndLabel so the button reads the new row.
	/// </summary>
	private void BtnChangeIndex(int day)
	{
		this.currDay = day;
		this.InitView();
		this.BtnStateAndLabel();
	}

	/// <summary>
	/// Sends the claim for the row currently shown, identified by its config id rather than its
	/// day.
	/// </summary>
	private void BtnGetOnClick(GameObject go)
	{
		Core.GGameMsgProcess.GetInstance().SendReceiveLoginReward((int)this.currDayOfCfgLoginReward.id);
	}
}
