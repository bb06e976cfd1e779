/*
 * Drives the legion-war main screen. It requests the war state from the server, then draws the two
 * fleets, scores, countdowns and rank text from MilitaryManager.mainData, and it opens the
 * challenge, ranking and reward views. Awake wires the buttons and records the reward scroll
 * view's starting position. Start resets the ship data, hooks the ship clicks, hides the panel and
 * requests the main data; UpdateMainDate then fills the views and makes the panel visible again.
 * While the panel is active, Update requests the data again every ten seconds, and a ship click
 * first checks its prerequisite ships before it sends an attack request.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// 军团战主界面
/// </summary>
public class MilitaryMainPanel : MonoBehaviour
{
    /// <summary>
    /// Escort ships per side. The team_1_ships and team_2_ships arrays use indexes 0 to 3 for the
    /// escorts, in the same order as myShip and enemyShip, and index ShipNum for the main ship.
    /// </summary>
    private const int ShipNum = 4;

    /// <summary>
    /// Seconds between the automatic main-data requests sent from Update.
    /// </summary>
    private const float cnUptateTime = 10f;


    public GameObject goRankingList;
    public GameObject goMilitaryOrder;
    public GameObject goMilitaryOrder3;

    public TimeWarch labMilitaryCountDownTime;
    public TimeWarch labDoubleCountDownTime;
    public TimeWarch labAwardTime;

    [Header("我方舰群 1-4注意顺序")] public GameObject[] myShip = new GameObject[ShipNum];

    [Header("敌方舰群 1-4注意顺序")] public GameObject[] enemyShip = new GameObject[ShipNum];

    [Header("我方主舰")] public GameObject myMainShip;

    [Header("敌方主舰")] public GameObject enemyMainShip;


    public GameObject goMilitaryClose;
    public GameObject goMilitaryAccount;
    public GameObject militaryRankWinPanel;
    public UILabel labMilitaryClose;
    public UIGrid gridMilitaryRank;
    public UILabel labActivityTime;
    public UILabel labDayFinish;
    public GameObject[] arrMilitary;

    public UILabel labComboWin;
    public UILabel labScore;
    public UILabel labScoreRank;
    public UILabel labNextRank;
    public UILabel labNextRankScore;
    public UILabel labExplain;
    public UILabel labLeftName;
    public UILabel labRightName;
    public UILabel labLeftScore;
    public UILabel labRightScore;

    public UISlider sliderScore;
    public GameObject goMilitaryIcon1;
    public GameObject goMilitaryIcon3;

    public GameObject goMilitaryRuleBtn;
    public GameObject m_closeBtn;

    /// <summary>
    /// Countdown to the next request. It starts at 10, so the first repeat request goes out ten
    /// seconds after Update starts running.
    /// </summary>
    private float UpdateTime = 10;

    MilitaryManager myMilitaryManager;

    /// <summary>
    /// Public texts copied into labActivityTime and labDayFinish by UpdateMainDate; nothing in this
    /// class assigns them.
    /// </summary>
    public string strActivityTime;
    public string strDayFinish;

    public UILabel labCurrRank;//当前排名
    public GameObject gridRankRewardLevelBtn;//军团排名奖励等级按钮组
    public UIScrollView scrollviewRankReward;//军团排名奖励等级按钮组滚动列表
    private Vector3 v3ScollViewRankRewardTransformDefault = Vector3.zero;//军团排名奖励等级按钮组滚动列表节点默认初始位置
    private Vector2 v2ScollViewRankRewardOffsetDefault = Vector2.zero;//军团排名奖励等级按钮组滚动列表可视区域偏移默认初始位置
    

    private void Awake()
    {
        myMilitaryManager = DataPool.mMilitaryManager;


        //军团排名奖励滚动列表偏移位置信息
        v3ScollViewRankRewardTransformDefault = scrollviewRankReward.transform.localPosition;//军团排名奖励等级按钮组滚动列表节点默认初始位置
        // The clip offset is recorded only when a UIPanel is present; otherwise its default stays
        // Vector2.zero.
        var mUIPanel = scrollviewRankReward.GetComponent<UIPanel>();
        if(mUIPanel)
        {
            v2ScollViewRankRewardOffsetDefault = mUIPanel.clipOffset;//军团排名奖励等级按钮组滚动列表可视区域偏移默认初始位置
        }

        
        // These child names must match the prefab's children for the lookups to find the buttons.
        TransformHelper.FindChild<UIButton>(transform, "btnRankingList").onClick.Add(new EventDelegate(OnOpenRankingListObject));


        TransformHelper.FindChild<UIButton>(transform, "maskBtn").onClick.Add(new EventDelegate(OnCloseRankingListObject));


        TransformHelper.FindChild<UIButton>(transform, "btnGrade").onClick.Add(new EventDelegate(OnOpenMilitaryRankPanelGrade));


        TransformHelper.FindChild<UIButton>(transform, "BtnRegulation")
            .onClick.Add(new EventDelegate(OnOpenMilitaryRegulationPanel));

        TransformHelper.FindChild<UIButton>(transform, "fanghuiB").onClick.Add(new EventDelegate(ClosePanel));
    }

    // Use this for initialization
    void Start()
    {
        // Ship data is reset before any ship click is hooked up.
        myMilitaryManager.ResetShipDat();

        goMilitaryClose.SetActive(false);
        goMilitaryAccount.SetActive(false);
        goRankingList.SetActive(false);
        // Only the enemy main ship and the enemy escorts open the challenge flow; the player's own
        // ships get no click handler.
        UIEventListener.Get(enemyMainShip).onClick += OnOpenMilitarySelectPkHeroPanel;
        UIEventListener.Get(goMilitaryRuleBtn).onClick += OnShowMilitaryRule;
        for (var i = 0; i < ShipNum; i++)
        {
            UIEventListener.Get(enemyShip[i]).onClick += OnOpenMilitarySelectPkHeroPanel;
        }

        OnOpenMilitaryRankPanelWin();

        // The panel stays hidden until UpdateMainDate makes it active again. Unity does not call
        // Update on an inactive object, so the ten-second requests only begin after that.
        transform.gameObject.SetActive(false);
        Core.GGameMsgProcess.GetInstance().SendGetForcesWarMainMessage();
    }

    public void UpdateMainDate()
    {
        //活动时间 
        labActivityTime.text = strActivityTime;

        //活动结束时间
        labDayFinish.text = strDayFinish;

        // The double-score timer runs only while the server reports seconds left; otherwise the
        // timer component is disabled and its text is forced to 00:00.
        if (myMilitaryManager.mainData.double_second > 0)
        {
            labDoubleCountDownTime.enabled = true;
            Debug.Log("myMilitaryManager.mainData.double_second" + Time.time);
            labDoubleCountDownTime.SetIntervalTime(myMilitaryManager.mainData.double_second, DoubleTimeCountDownTimeEnd);
        }
        else
        {
            labDoubleCountDownTime.enabled = false;


            labDoubleCountDownTime.txt_time.text = "00:00";
        }


        // Unlike the double timer, labAwardTime is not disabled at 0; only its text is forced to
        // 00:00. When a running award timer ends, AwardTimeEnd destroys it.
        if (myMilitaryManager.mainData.nAwardTimeCountDownTime > 0)
        {
            labAwardTime.SetIntervalTime(myMilitaryManager.mainData.nAwardTimeCountDownTime, AwardTimeEnd);
        }
        else
            labAwardTime.txt_time.text = "00:00";


        labComboWin.text = myMilitaryManager.mainData.combo_win.ToString();
        labScore.text = myMilitaryManager.mainData.score.ToString();
        labScoreRank.text = myMilitaryManager.mainData.score_rank.ToString();


        // Rank 1 has no rank above it, so the hint is hidden. Otherwise the hint names the next
        // rank up: score_rank 5 shows 4, together with next_rank_score.
        if (myMilitaryManager.mainData.score_rank == 1)
        {
            labNextRank.gameObject.SetActive(false);
        }
        else
        {
            labNextRank.gameObject.SetActive(true);
            labNextRank.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(1029),
                (myMilitaryManager.mainData.score_rank - 1).ToString());
            labNextRankScore.text = myMilitaryManager.mainData.next_rank_score.ToString();
        }

        // Text 1022 is filled with the group rank and the group count, and is shown in labExplain
        // further down.
        string strColor = GameTools.GetErrCodeText(1022);

        strColor = GameTools.GetReplaceStriing(strColor,
            myMilitaryManager.mainData.group_rank.ToString(),
            myMilitaryManager.mainData.group_num.ToString());

        string strName = null;
        // The player's team decides which server arrays count as the player's own: RED takes the
        // team_1 data and BLUE takes the team_2 data. Either way, the left score label and the
        // slider always show the player's side.
        switch (myMilitaryManager.mainData.team)
        {
            case MilitaryManager.EnumMilitaryGroup.RED:

                strName = GameTools.GetErrCodeText(1023);
                // Index ShipNum, which is 4, is the main ship; the loop below fills escorts 0 to
                // 3.
                myMainShip.GetComponent<MilitaryShip>().ShipDat = myMilitaryManager.mainData.team_1_ships[ShipNum];
                enemyMainShip.GetComponent<MilitaryShip>().ShipDat = myMilitaryManager.mainData.team_2_ships[ShipNum];

                for (var i = 0; i < ShipNum; i++)
                {
                    myShip[i].GetComponent<MilitaryShip>().ShipDat = myMilitaryManager.mainData.team_1_ships[i];
                    enemyShip[i].GetComponent<MilitaryShip>().ShipDat = myMilitaryManager.mainData.team_2_ships[i];
                }

                labLeftScore.text = myMilitaryManager.mainData.team_1_score.ToString();
                labRightScore.text = myMilitaryManager.mainData.team_2_score.ToString();

                // The slider shows the player's share of the combined score: 30 against 10 gives
                // 0.75. A total of 0 would divide by zero, so when both sides have 0 the slider is
                // set to 0.5.
                if (myMilitaryManager.mainData.team_1_score + myMilitaryManager.mainData.team_2_score != 0)
                    sliderScore.value = (float) myMilitaryManager.mainData.team_1_score /
                                        (float) (myMilitaryManager.mainData.team_1_score + myMilitaryManager.mainData
                                                     .team_2_score);
                else
                    sliderScore.value = 0.5f;
                break;

            case MilitaryManager.EnumMilitaryGroup.BLUE:

                strName = GameTools.GetErrCodeText(1024);
                myMainShip.GetComponent<MilitaryShip>().ShipDat = myMilitaryManager.mainData.team_2_ships[ShipNum];
                enemyMainShip.GetComponent<MilitaryShip>().ShipDat = myMilitaryManager.mainData.team_1_ships[ShipNum];
                for (var i = 0; i < ShipNum; i++)
                {
                    myShip[i].GetComponent<MilitaryShip>().ShipDat = myMilitaryManager.mainData.team_2_ships[i];
                    enemyShip[i].GetComponent<MilitaryShip>().ShipDat = myMilitaryManager.mainData.team_1_ships[i];
                }

                labLeftScore.text = myMilitaryManager.mainData.team_2_score.ToString();
                labRightScore.text = myMilitaryManager.mainData.team_1_score.ToString();

                if (myMilitaryManager.mainData.team_1_score + myMilitaryManager.mainData.team_2_score != 0)
                    sliderScore.value = (float) myMilitaryManager.mainData.team_2_score /
                                        (float) (myMilitaryManager.mainData.team_1_score + myMilitaryManager.mainData
                                                     .team_2_score);
                else
                    sliderScore.value = 0.5f;
                break;
            // For any other team value, the ships, scores and slider keep their previous values
            // and strName stays null.
            default:
                break;
        }

        // strName only serves as a flag that the team was RED or BLUE; labExplain is updated only
        // in that case.
        if (strName != null)
        {
            labExplain.text = FixTool.GetArrStringToString(new string[] {strColor});
        }

       // Must run after the ShipDat assignments above, because it writes bOpposite into each
       // ShipDat and then redraws its HP.
       SetShipView();
        transform.gameObject.SetActive(true);
    }

    void Update()
    {
	    // Counts down in real frame time and sends a fresh main-data request every cnUptateTime
	    // seconds.
	    UpdateTime -= Time.deltaTime;
		if (UpdateTime <= 0)
        {
			UpdateTime = cnUptateTime;
			Core.GGameMsgProcess.GetInstance().SendGetForcesWarMainMessage();
		}
    }

    public void ViewMilitaryAccount()
    {
        // The settlement view is shown but never hidden here.
        goMilitaryAccount.SetActive(true);
    }

    public void ViewMilitaryClose()
    {
        // The closed and will-open states share goMilitaryClose and differ only in the text, 1031
        // here and 1030 below.
        goMilitaryClose.SetActive(true);
        labMilitaryClose.text = GameTools.GetErrCodeText(1031);
    }

    public void ViewMilitaryWillOpen()
    {
        goMilitaryClose.SetActive(true);
        labMilitaryClose.text = GameTools.GetErrCodeText(1030);
    }

    /// <summary>
    /// Tags every ship with its side and sets bOpposite to true on enemy ships and false on the
    /// player's ships. setHp is called last for each ship, after Group and bOpposite are set. The
    /// left name label always gets the player's team name and the right label the other team's. If
    /// the team is neither RED nor BLUE, nothing changes.
    /// </summary>
    private void SetShipView()
    {
        var myGroup = myMilitaryManager.mainData.team;
        if (myGroup == MilitaryManager.EnumMilitaryGroup.BLUE)
        {
            myMainShip.GetComponent<MilitaryShip>().Group = MilitaryManager.EnumMilitaryGroup.BLUE;
            myMainShip.GetComponent<MilitaryShip>().ShipDat.bOpposite = false;
            myMainShip.GetComponent<MilitaryShip>().setHp();
            enemyMainShip.GetComponent<MilitaryShip>().Group = MilitaryManager.EnumMilitaryGroup.RED;
            enemyMainShip.GetComponent<MilitaryShip>().ShipDat.bOpposite = true;
            enemyMainShip.GetComponent<MilitaryShip>().setHp();
            for (var i = 0; i < ShipNum; i++)
            {
                myShip[i].GetComponent<MilitaryShip>().Group = MilitaryManager.EnumMilitaryGroup.BLUE;
                myShip[i].GetComponent<MilitaryShip>().ShipDat.bOpposite = false;
                myShip[i].GetComponent<MilitaryShip>().setHp();
                enemyShip[i].GetComponent<MilitaryShip>().Group = MilitaryManager.EnumMilitaryGroup.RED;
                enemyShip[i].GetComponent<MilitaryShip>().ShipDat.bOpposite = true;
                enemyShip[i].GetComponent<MilitaryShip>().setHp();
            }

            var strName = GameTools.GetErrCodeText(1024);
            labLeftName.text = strName;

            strName = GameTools.GetErrCodeText(1023);
            labRightName.text = strName;
        }
        else if (myGroup == MilitaryManager.EnumMilitaryGroup.RED)
        {
            myMainShip.GetComponent<MilitaryShip>().Group = MilitaryManager.EnumMilitaryGroup.RED;
            myMainShip.GetComponent<MilitaryShip>().ShipDat.bOpposite = false;
            myMainShip.GetComponent<MilitaryShip>().setHp();
            enemyMainShip.GetComponent<MilitaryShip>().Group = MilitaryManager.EnumMilitaryGroup.BLUE;
            enemyMainShip.GetComponent<MilitaryShip>().ShipDat.bOpposite = true;
            enemyMainShip.GetComponent<MilitaryShip>().setHp();
            for (var i = 0; i < ShipNum; i++)
            {
                myShip[i].GetComponent<MilitaryShip>().Group = MilitaryManager.EnumMilitaryGroup.RED;
                myShip[i].GetComponent<MilitaryShip>().ShipDat.bOpposite = false;
                myShip[i].GetComponent<MilitaryShip>().setHp();
                enemyShip[i].GetComponent<MilitaryShip>().Group = MilitaryManager.EnumMilitaryGroup.BLUE;
                enemyShip[i].GetComponent<MilitaryShip>().ShipDat.bOpposite = true;
                enemyShip[i].GetComponent<MilitaryShip>().setHp();
            }

            var strName = GameTools.GetErrCodeText(1023);
            labLeftName.text = strName;
            strName = GameTools.GetErrCodeText(1024);
            labRightName.text = strName;
        }
    }

    private void MilitaryCountDownTimeEnd()
    {
        // Zeroes the war countdown label and asks the server for fresh main data.
        labMilitaryCountDownTime.txt_time.text = "00:00";
        Core.GGameMsgProcess.GetInstance().SendGetForcesWarMainMessage();
    }

    private void DoubleTimeCountDownTimeEnd()
    {
        // Invoked by labDoubleCountDownTime when the interval set in UpdateMainDate runs out; it
        // zeroes the label and requests fresh main data so the panel can be redrawn.
        Debug.Log("DoubleTimeCountDownTimeEnd" + Time.time);
        labDoubleCountDownTime.txt_time.text = "00:00";
        Core.GGameMsgProcess.GetInstance().SendGetForcesWarMainMessage();
    }

    private void AwardTimeEnd()
    {
        // The award timer is destroyed rather than reset, so it is gone for the rest of this
        // panel's life.
        NGUITools.Destroy(labAwardTime);
    }

    //OnDestroy
    void OnDestroy()
    {
        //这里取消一下军团战 当前打开的面板
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.FightDoorPanel))
        {
            // Clears FightDoorPanel's record of its open panel unit so it no longer refers to this
            // destroyed panel.
            var vPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightDoorPanel] as FightDoorPanel;
            if (vPanel != null)
                vPanel.curOpenPanelUnit = null;
        }
    }

    #region 军团战规则

    public void OnOpenMilitaryRegulationPanel()
    {
        // Rules are available both as a separate panel and, below, as a child added to the main
        // scene.
        GameTools.OpenPanelID(PANEL_ID.MilitaryRegulationPanel);
    }

    public void OnShowMilitaryRule(GameObject go)
    {
        GameTools.AddChildInitialize(MainScene.instance.gameObject, UI.MilitaryBattleRule);
    }

    #endregion

    #region 开启挑战界面

    public void OnOpenMilitarySelectPkHeroPanel(GameObject go)
    {
        // The clicked object must carry a MilitaryShip, which is true of every object hooked up in
        // Start.
        var clickShip = go.GetComponent<MilitaryShip>().ShipDat;
        // A ship whose count is 0 cannot be challenged, so the click does nothing.
        if (clickShip.count == 0) return;

        //检查 前置舰队是否全部占领
        var lstRelyOnShip = StaticDataPool.staticCfgMilitaryForcesWarShipVoPool.GetRelyOnShip(clickShip.team_id,
            clickShip.ship_id);

        // iResult counts the prerequisite ships whose count is 0 in their own team's array.
        // ship_id is 1-based, which is why 1 is subtracted to get the array index.
        int iResult = 0;
        if (lstRelyOnShip.Count > 0)
        {
            if (clickShip.team_id == MilitaryManager.EnumMilitaryGroup.RED)
            {
                for (int i = 0; i < lstRelyOnShip.Count; i++)
                    if (myMilitaryManager.mainData.team_1_ships[lstRelyOnShip[i].ship_id - 1].count == 0)
                        iResult++;
            }

            if (clickShip.team_id == MilitaryManager.EnumMilitaryGroup.BLUE)
            {
                for (int i = 0; i < lstRelyOnShip.Count; i++)
                    if (myMilitaryManager.mainData.team_2_ships[lstRelyOnShip[i].ship_id - 1].count == 0)
                        iResult++;
                }

            // Every prerequisite must have count 0. With two prerequisites and only one at 0,
            // iResult is 1 rather than 2, so a tip is shown and no request is sent. If team_id is
            // neither RED nor BLUE, iResult stays 0 and any non-empty prerequisite list blocks the
            // attack.
            if (lstRelyOnShip.Count != iResult)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1068), 0f, false);
                return;
            }
        }

        // The attack request is sent first, and then the clicked ship is stored in the manager.
        Core.GGameMsgProcess.GetInstance().SendForcesWarAttackTargetMessage(clickShip.ship_id);
        myMilitaryManager.SetShipDat(clickShip);

    }

    #endregion

    #region 军团排行榜

    public void OnOpenRankingListObject()
    {
        // Only sends the request; the list itself is drawn by ShowRankingListDate.
        Core.GGameMsgProcess.GetInstance().SendForcesWarScoreRankMessage();
    }

    /// <summary>
    /// 显示排行榜数据
    /// </summary>
    public void ShowRankingListDate()
    {
        labCurrRank.gameObject.SetActive(true);
        labCurrRank.text = GameTools.GetErrCodeText(3106, myMilitaryManager.mainData.group_rank.ToString());

        // Selects the button for the player's group rank, routes later button picks to
        // ShowRankRewardItemByLevel, and draws that level straight away.
        SelectGroup selectGroup = gridRankRewardLevelBtn.GetComponent<SelectGroup>();
        if (selectGroup)
        {
            var showRewardItemLevel = myMilitaryManager.mainData.group_rank;
            selectGroup.SetIndex(showRewardItemLevel);
            selectGroup.callBack = ShowRankRewardItemByLevel;
            ShowRankRewardItemByLevel(showRewardItemLevel);
        }
    }

    /// <summary>
    /// 关闭排行榜界面
    /// </summary>
    public void OnCloseRankingListObject()
    {
        // Object.Destroy takes effect at the end of the frame, so childCount stays the same while
        // the loop runs and every child is removed.
        for (var i = 0; i < gridMilitaryRank.transform.childCount; i++)
        {
            UnityEngine.Object.Destroy(gridMilitaryRank.transform.GetChild(i).gameObject);
        }

        goRankingList.SetActive(false);
    }

    #endregion

    #region 军团排名界面

    public void OnOpenMilitaryRankPanelWin()
    {
        // panleState must be set before ShowPanel so that the embedded panel draws the win view.
        militaryRankWinPanel.GetComponent<MilitaryRankPanel>().panleState = MilitaryRankPanel.EnumPanelState.WIN;
        militaryRankWinPanel.GetComponent<MilitaryRankPanel>().ShowPanel();
    }

    public void OnOpenMilitaryRankPanelGrade()
    {
        // The grade view opens as a separate panel, unlike the win view, which is embedded.
        PanelUnit panelUnit = GameTools.OpenPanelID(PANEL_ID.MilitaryRankPanel);
        panelUnit.mRoot.GetComponent<MilitaryRankPanel>().panleState = MilitaryRankPanel.EnumPanelState.GRADE;
        panelUnit.mRoot.GetComponent<MilitaryRankPanel>().ShowPanel();
    }

    #endregion

    #region 军团排名奖励内容

    /// <summary>
    /// 按钮选中等级1
    /// </summary>
    public void BtnClickRankRewardLevel1()
    {
        // Buttons 1 to 7 map directly onto the reward levels of the same number.
        ShowRankRewardItemByLevel(1);
    }

    /// <summary>
    /// 按钮选中等级2
    /// </summary>
    public void BtnClickRankRewardLevel2()
    {
        ShowRankRewardItemByLevel(2);
    }

    /// <summary>
    /// 按钮选中等级3
    /// </summary>
    public void BtnClickRankRewardLevel3()
    {
        ShowRankRewardItemByLevel(3);
    }

    /// <summary>
    /// 按钮选中等级4
    /// </summary>
    public void BtnClickRankRewardLevel4()
    {
        ShowRankRewardItemByLevel(4);
    }

    /// <summary>
    /// 按钮选中等级5
    /// </summary>
    public void BtnClickRankRewardLevel5()
    {
        ShowRankRewardItemByLevel(5);
    }

    /// <summary>
    /// 按钮选中等级6
    /// </summary>
    public void BtnClickRankRewardLevel6()
    {
        ShowRankRewardItemByLevel(6);
    }

    /// <summary>
    /// 按钮选中等级7
    /// </summary>
    public void BtnClickRankRewardLevel7()
    {
        ShowRankRewardItemByLevel(7);
    }


    /// <summary>
    /// 显示指定等级的排名奖励内容
    /// </summary>
    private void ShowRankRewardItemByLevel(int level)
    {
        // Old rows are removed before the list for the new level is built.
        ClearRankRewardGrid(); //先清理
        goRankingList.SetActive(true);
        // Reward rows for the chosen level come from the static war-rank config.
        var rankList = StaticDataPool.staticCfgWarRankVoPool.GetDataVoByLevel(level);
        // Finds the player's index in rank_lst by role id. If the id appears more than once, the
        // last match wins; -1 means the player is not listed.
        int myRankPos = -1;
        for (int i = 0; i < myMilitaryManager.mainData.rank_lst.Count; i++)
        {
            if (myMilitaryManager.mainData.rank_lst[i].role_id == Singleton<DataPool>.Instance.acountInfo.rolerId)
                myRankPos = i;
        }

        // If the player is not in rank_lst, the list is still made visible but stays empty.
        if (myRankPos != -1)
        {
            for (int i = 0; i < rankList.Count; i++)
            {
                var str = FixTool.GetArrStringToString(new string[]
                    {UI.DragItem.prePath, "/", UI.DragItem.MilitaryRankItemPanel});
                var mItem = GameTools.AddChildInitialize(gridMilitaryRank.gameObject, str);
                // Each row receives the level's config entry, the player's 1-based rank (index 2
                // becomes rank 3) and the player's score.
                mItem.GetComponent<MilitaryRankItemPanel>().SetShowData(rankList[i], myRankPos + 1,
                   myMilitaryManager.mainData.rank_lst[myRankPos].score);
            }

            // Reposition lays the rows out at once, and repositionNow makes the grid lay them out
            // again on its next update.
            gridMilitaryRank.Reposition(); //这是 立即刷新 
            gridMilitaryRank.repositionNow = true;
            // Both the transform position and the clipOffset are restored to the values recorded
            // in Awake so that the list scrolls back to its start; restoring only one of them
            // would shift the visible area.
            scrollviewRankReward.transform.localPosition = v3ScollViewRankRewardTransformDefault;
            scrollviewRankReward.panel.clipOffset = v2ScollViewRankRewardOffsetDefault;
        }
    }

    /// <summary>
    /// 清除gridMilitaryRank上的items
    /// </summary>
    void ClearRankRewardGrid()
    {
        for (int i = 0; i < gridMilitaryRank.transform.childCount; i++)
        {
            // Same deferred-destroy loop as in OnCloseRankingListObject, but reading the children
            // through gridMilitaryRank.GetChild.
            UnityEngine.Object.Destroy(gridMilitaryRank.GetChild(i).gameObject);
        }
    }

    #endregion

    void ClosePanel()
    {
        // After this panel closes, FightDoorPanel's default panel id is reset to PanelNull.
        GameTools.ClosePanelID(PANEL_ID.MilitaryMainPanel);
        var mFightDoorPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightDoorPanel] as FightDoorPanel;
        if (mFightDoorPanel != null)
            mFightDoorPanel.default_panelId = PANEL_ID.PanelNull;
    }
}
