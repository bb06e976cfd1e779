/*
 * Drives the guild resource war main screen: a horizontal scroll animation, a list of guild cells
 * and a rotating "team" line. OnEnable turns on the animation in the right direction, shows
 * zhezhaoView and requests the main info. initView loads the map background, copies mainResWarInfo
 * into model, sets the challenge count and tip, fills one half of the cells and calls showTeam.
 * OnUpdate moves the scroll view every frame until it reaches -865 (right) or 0 (left), then stops
 * and hides zhezhaoView. The challenge button flips the direction and requests again, so the other
 * half of the cells gets filled.
 */
using UnityEngine;
using Core;
using DataModel;
using System.Linq;
using System;
using com.torlebex.xxjn.proto;

public class GuildResWarPanel : PanelUnit
{
    /// <summary>
    /// Cell offset: while scrolling right, cells from index maxNum onward take guilds; while
    /// scrolling left, the first cells.Length - maxNum cells do.
    /// </summary>
    const int maxNum = 4;
    #region 属性
    public UILabel challengeNumLab
    {
        get { return basePanel.label[0]; }
    }
    public UILabel cannotAttackTip
    {
        get { return basePanel.label[3]; }
    }
    public UIScrollView scrollView
    {
        get { return basePanel.scrollViews[0]; }
    }
    public GameObject zhezhaoView
    {
        get { return basePanel.view[0]; }
    }
    public UITexture spr2dMapBg
    {
        get { return basePanel.view[1].GetComponent<UITexture>(); }
    }
    #endregion
    /// <summary>
    /// Index into model.msg of the team shown; showTeam resets it to 0 when it is out of range.
    /// </summary>
    public int index = 0;
    public bool isPlayAnimation = false;
    public bool isTurnRight = false;
    /// <summary>
    /// Local x bounds of the scroll view for the two directions of the animation.
    /// </summary>
    const int scrollMinPosX = -865;
    const int scrollMaxPosX = 0;
    /// <summary>
    /// Moves 1 unit per second, since each frame's step is multiplied by Time.deltaTime.
    /// </summary>
    const float scrollMoveSpeed = 1;
    public override void InitWidget()
    {
        for (int i = 0; i < basePanel.btns.Length; i++)
        {
            GameObject _btnObj = basePanel.btns[i];
            UIEventListener.Get(_btnObj).onClick += BtnClick;
        }
    }
    /// <summary>
    /// Assigned in initView; BtnClick and showTeam read model.msg, so initView has to have run
    /// first.
    /// </summary>
    public GetMainResponse model;
    public override void OnEnable()
    {
        isPlayAnimation = true;
        isTurnRight = true;
        zhezhaoView.SetActive(true);
        GGameMsgProcess.GetInstance().SendGetResWarMainInfoMessage();
    }
    public override void OnDisable()
    {
        // Drops the map texture reference; initView loads it again.
        spr2dMapBg.mainTexture = null;
    }
    public override void OnUpdate()
    {
        // 如果滑动窗口是加载动画
        if (isPlayAnimation == true)
        {
            // 角色移动向右
            if (isTurnRight == true)
            {
                // 滑动窗口左移
                if (scrollView.transform.localPosition.x > scrollMinPosX)
                {
                    // Repeats each frame until x is at or below -865, at which point the else
                    // branch ends the animation.
                    scrollView.MoveAbsolute(Vector3.left * Time.deltaTime * scrollMoveSpeed);
                }
                // 滑动窗口左移到底后结束动画
                else
                {
                    isPlayAnimation = false;
                    zhezhaoView.SetActive(false);
                }
            }
            // 角色移动向左
            else
            {
                // 滑动窗口右移
                if (scrollView.transform.localPosition.x < scrollMaxPosX)
                {
                    scrollView.MoveAbsolute(Vector3.right * Time.deltaTime * scrollMoveSpeed);
                }
                else
                {
                    isPlayAnimation = false;
                    zhezhaoView.SetActive(false);
                }
            }
        }
    }
    public void initView()
    {
        string _path = FixTool.GetArrStringToString(new string[] { ResourcePath.Icon.chapterBgPicprePath, "/", "map2" });
        spr2dMapBg.mainTexture = HotResources.Load<Texture2D>(_path);
        // 读取model数据
        model = Singleton<DataPool>.Instance.mGuildManager.mGuildModel.mainResWarInfo;
        // 次数显示
        challengeNumLab.text = model.can_attack.ToString();
        // 活动未启的情况下
        if (GameTools.GetDateTimeFromServerTime().Hour < model.start_hour || GameTools.GetDateTimeFromServerTime().Hour >= model.end_hour)
        {
            cannotAttackTip.gameObject.SetActive(true);
            cannotAttackTip.text = GameTools.GetErrCodeText(2189);
        }
        else if (model.guilds.Count <= 0)
        {
            cannotAttackTip.gameObject.SetActive(true);
            cannotAttackTip.text = GameTools.GetErrCodeText(2188);
        }
        else
        {
            cannotAttackTip.gameObject.SetActive(false);
        }
        #region 滑窗内容刷新
        // 如果滑动窗口是加载动画情况下
        if (isPlayAnimation == true)
        {
            // 角色移动向右情况下
            if (isTurnRight == true)
            {
                // 依次
                for (int i = maxNum; i < basePanel.cell.Length; i++)
                {
                    // Example with 8 cells and 3 guilds: cells 4, 5 and 6 get guilds 0, 1 and 2,
                    // cell 7 is hidden, and cells 0 to 3 are left unchanged.
                    if (i - maxNum > model.guilds.Count - 1)
                    {
                        basePanel.cell[i].SetActive(false);
                    }
                    else
                    {
                        basePanel.cell[i].SetActive(true);
                        GuildResWarItem item = basePanel.cell[i].GetComponent<GuildResWarItem>();
                        item.initView(model.guilds[i - maxNum]);
                    }
                }
            }
            // 角色移动向左情况下
            else
            {
                // 依次
                for (int i = 0; i < basePanel.cell.Length - maxNum; i++)
                {
                    if (i > model.guilds.Count - 1)
                    {
                        basePanel.cell[i].SetActive(false);
                    }
                    else
                    {
                        basePanel.cell[i].SetActive(true);
                        GuildResWarItem item = basePanel.cell[i].GetComponent<GuildResWarItem>();
                        item.initView(model.guilds[i]);
                    }
                }
            }
        }
        // 如果滑动窗口不是加载动画情况下
        else
        {
            // Without the animation, cells are filled in order only where a guild exists; the
            // remaining cells keep their current active state.
            for (int i = 0; i < basePanel.cell.Length; i++)
            {
                if (i > model.guilds.Count - 1)
                {
                    continue;
                }
                else
                {
                    GuildResWarItem item = basePanel.cell[i].GetComponent<GuildResWarItem>();
                    item.initView(model.guilds[i]);
                }
            }
        }
        #endregion
        // 我申请的小队
        showTeam();
    }
    public void showTeam()
    {
        // 如果小队列表有数据
        if (model.msg != null && model.msg.Count > 0)
        {
            // Resets index when the list has shrunk since the last refresh.
            if (index >= model.msg.Count)
                index = 0;
            basePanel.label[1].gameObject.SetActive(true);
            basePanel.btns[0].SetActive(true);
            basePanel.btns[1].SetActive(true);
            // Text comes from code 2167, filled with the team's role name and target guild name.
            basePanel.label[1].text = GameTools.GetErrCodeText(2167, model.msg[index].role_name, model.msg[index].target_guild_name);
            basePanel.label[2].gameObject.SetActive(false);
        }
        else
        {
            // With no teams, btns[0] and btns[1] are hidden, so their handlers are not reached
            // while model.msg is empty.
            basePanel.label[1].gameObject.SetActive(false);
            basePanel.btns[0].SetActive(false);
            basePanel.btns[1].SetActive(false);
            basePanel.label[2].gameObject.SetActive(true);
        }
    }
    public void BtnClick(GameObject obj)
    {
        switch (obj.name)
        {
            case "joinBtn":             //加入战斗
                // Joins the war of the team currently shown at index.
                GGameMsgProcess.GetInstance().SendJoinBattleMessage(model.msg[index].war_id);
                break;
            case "otherBtn":            //换一批
                // Cycles with wraparound: with 3 teams, index goes 0, 1, 2, 0.
                if (index < model.msg.Count - 1)
                {
                    index++;
                }
                else
                {
                    index = 0;
                }
                showTeam();
                break;
            case "seacherBtn":          //挑战
                isPlayAnimation = true;
                // Flipping the direction makes the refresh animate the other way and fill the
                // other half of the cells.
                isTurnRight = !isTurnRight;
                zhezhaoView.SetActive(true);
                GGameMsgProcess.GetInstance().SendGetResWarMainInfoMessage();
                break;
            case "storeBtn":            //神秘云商
                // The default sub-panel is set on the shop panel before it opens, so it opens on
                // the guild shop.
                GroupListPanel shopPanel = (sceneObj.panels[PANEL_ID.MainScene_ShopPanel]) as GroupListPanel;
                shopPanel.default_panelId = PANEL_ID.MainScene_GuildShopPanel;
                GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_ShopPanel);
                break;
        }
    }
}
