/*
 * Drives one reward box that belongs either to an event dungeon or to a chapter, set up through
 * InitEventView or InitChapterView. Each init stores its data, binds btnTips to the matching click
 * handler and works out boxState from model data. It then refreshes the labels and the three box
 * visuals. On click, a ready box sends an open or claim request to the server, while a locked or
 * already opened box opens BoxRewardTipsPanel to preview its rewards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;

public class BoxRewardPanel : MonoBehaviour
{
    /// <summary>
    /// boxOpenNo means the condition is not met, boxOpenIng means it is met but the box is not yet
    /// opened, and boxOpenFinish means the box is opened.
    /// </summary>
    public enum BoxState
    {
        boxOpenNo,
        boxOpenFinish,
        boxOpenIng
    }
    public BoxState boxState = BoxState.boxOpenNo;

    private int eventChapterId;//事件副本id*100
    private Cfg_Event_Box eventBoxVo;//事件宝箱配置数据

    private EventChallengPanel parentEventPanel;//事件副本宝箱父物体
    private ChapterBoxUnitInfo chapterBoxUnitInfo;//章节副本宝箱
    private FuBenInitShowPanel parentChapterPanel;//章节副本父物体
    public int openCoditionNum = 0;//开启宝箱条件
    public int boxIndex;//宝箱的索引
    public GameObject btnTips;

    public GameObject boxClose;
    public GameObject boxCanOpen;
    public GameObject boxOpen;

    public UILabel labNumBoxClose;
    public UILabel labNumBoxCanOpen;
    public UILabel labNumBoxOpen;

    void Awake()
    {
    }

    /// <summary>
    /// Exactly one of the three visuals is left active, the one matching the given state.
    /// </summary>
    void InitBox(BoxState boxState)
    {
        switch (boxState)
        {
            case BoxState.boxOpenNo:
                boxClose.SetActive(true);
                boxCanOpen.SetActive(false);
                boxOpen.SetActive(false);
                break;
            case BoxState.boxOpenIng:
                boxClose.SetActive(false);
                boxCanOpen.SetActive(true);
                boxOpen.SetActive(false);
                break;
            case BoxState.boxOpenFinish:
                boxClose.SetActive(false);
                boxCanOpen.SetActive(false);
                boxOpen.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// All three visuals carry the same condition number, so the count stays visible whichever one
    /// is active.
    /// </summary>
    void InitLabel()
    {
        labNumBoxClose.text = openCoditionNum.ToString();
        labNumBoxCanOpen.text = openCoditionNum.ToString();
        labNumBoxOpen.text = openCoditionNum.ToString();
    }

    #region  事件宝箱初始化

    public void InitEventView(int eventIndex, Cfg_Event_Box vo, int eventChapterId, EventChallengPanel parentPanel)
    {
        boxIndex = eventIndex;
        eventBoxVo = vo;
        this.eventChapterId = eventChapterId;
        parentEventPanel = parentPanel;
        openCoditionNum = vo.open_condition;
        UIEventListener.Get(btnTips).onClick = BtnEventClick;
        // The state must be computed before InitBox, which reads boxState.
        InitEventBoxState();
        InitLabel();
        InitBox(boxState);
    }

    void InitEventBoxState()
    {
        // openBoxs is indexed by the 0-based box index: 0 means not opened and 1 means opened. Any
        // other value leaves boxState unchanged, which is boxOpenNo on a fresh component. Example:
        // point 12 against open_condition 10, with openBoxs 0, gives boxOpenIng.
        if (EventModel.Instance.openBoxs[boxIndex] == 0)
        {
            if (EventModel.Instance.point >= eventBoxVo.open_condition)
                boxState = BoxState.boxOpenIng;
            else
                boxState = BoxState.boxOpenNo;
        }
        if (EventModel.Instance.openBoxs[boxIndex] == 1)
            boxState = BoxState.boxOpenFinish;
    }

    void BtnEventClick(GameObject go)
    {
        // The parent's reference to this box is set before any request is sent or tip is shown.
        parentEventPanel.boxRewardPanel = this;
        switch (boxState)
        {
            case BoxState.boxOpenNo:
            case BoxState.boxOpenFinish:
                ShowEventRewardPanel();
                break;
            case BoxState.boxOpenIng:
                // The server takes a 1-based box number, so index 0 is sent as 1.
                GGameMsgProcess.GetInstance().SendOpenBox(eventChapterId, boxIndex + 1);
                break;
        }
    }

    void ShowEventRewardPanel()
    {
        GameTools.OpenPanelID(PANEL_ID.BoxRewardTipsPanel);
        // The tip panel is filled in only if it is visible after the open call; otherwise nothing
        // is initialised.
        if (SceneMgr.Instance.current.panels[PANEL_ID.BoxRewardTipsPanel].isVisable)
        {
            SceneMgr.Instance.current.panels[PANEL_ID.BoxRewardTipsPanel].mRoot.GetComponent<BoxRewardTipPanel>().InitEventView(eventBoxVo);
        }

    }
    #endregion

    #region 章节初始化

    public void InitChapterView(int chapterIndex, ChapterBoxUnitInfo chapterBoxUnitInfo, FuBenInitShowPanel parentPanel)
    {
        boxIndex = chapterIndex;
        this.chapterBoxUnitInfo = chapterBoxUnitInfo;
        parentChapterPanel = parentPanel;
        openCoditionNum = chapterBoxUnitInfo.rewardVo.star_num;
        UIEventListener.Get(btnTips).onClick = BtnChapterClick;
        InitChapterBoxState();
        InitLabel();
        InitBox(boxState);
    }
    public ChapterBoxUnitInfo GetChapterBoxUnitInfo()
    {
        return chapterBoxUnitInfo;
    }

    void InitChapterBoxState()
    {
        EctypeChapterInfo chapterInfo = chapterBoxUnitInfo.chapterInfo;
        List<int> fuBenBoxProgress = Singleton<DataPool>.Instance.GetAllFuBenBoxProgress();
        // The box is locked while the chapter's total stars fall short of the requirement, e.g. 12
        // of 15 gives boxOpenNo. Otherwise, whether the reward id is in the claimed-progress list
        // decides between opened and ready.
        if (chapterInfo.allStartNum < chapterBoxUnitInfo.rewardVo.star_num)//新服务器配置 全副本是否通关修改AllPass为allStartNum
            boxState = BoxState.boxOpenNo;
        else
            if (fuBenBoxProgress.Contains(chapterBoxUnitInfo.rewardVo.id))
            boxState = BoxState.boxOpenFinish;
        else
            boxState = BoxState.boxOpenIng;
    }

    void BtnChapterClick(GameObject go)
    {
        parentChapterPanel.boxRewardPanel = this;
        switch (boxState)
        {
            case BoxState.boxOpenNo:
            case BoxState.boxOpenFinish:
                ShowChapterRewardPanel();
                break;
            case BoxState.boxOpenIng:
                // Chapter claims are sent by reward id rather than by box index.
                GGameMsgProcess.GetInstance().SendRecChapterStarReward(chapterBoxUnitInfo.rewardId);
                break;
        }
    }


    void ShowChapterRewardPanel()
    {
        GameTools.OpenPanelID(PANEL_ID.BoxRewardTipsPanel);
        if (SceneMgr.Instance.current.panels[PANEL_ID.BoxRewardTipsPanel].isVisable)
        {
            SceneMgr.Instance.current.panels[PANEL_ID.BoxRewardTipsPanel].mRoot.GetComponent<BoxRewardTipPanel>().InitChapterView(chapterBoxUnitInfo);
        }
    }
    #endregion
}
