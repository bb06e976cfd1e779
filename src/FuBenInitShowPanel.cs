/*
 * Drives a chapter map screen: it lays the selected chapter's levels out on a scrollable
 * background and shows the player's level and experience, star progress toward the chapter boxes,
 * and each level's double-reward state. OnEnable records the scroll view's base position once and
 * then spawns the selected chapter. The chapter model's selection signal triggers the same spawn.
 * Spawning is handed to a manager, which reports completion through a messenger notification.
 * OnSpawnLevelEnd then scrolls to the selected level, plays a first-open effect or places the
 * shared selection marker, and starts the tweens. curChapterInfo is static, so every instance
 * shares it.
 */
using com.game.utils;
using com.torlebex.xxjn.proto;
using PureMVC.Patterns;
using System;
using System.Collections.Generic;
using UnityEngine;

public class FuBenInitShowPanel : PanelUnit
{
    /// <summary>
    /// OnSpawnLevelEnd and Test2 search this list to find the item for a level; ClearLevels empties
    /// it along with the grid children.
    /// </summary>
    public List<EctypeItem> levels = new List<EctypeItem>();

    /// <summary>
    /// When true, the next SOnUpdate call plays the panel tweens and then clears this flag.
    /// OnDisable sets it again, so the tweens replay each time the panel is shown.
    /// </summary>
    public bool bTweener = true;

    public UIGrid levelGrid
    {
        get
        {
            return basePanel.grid[1];
        }
    }
    public UIScrollView level_UIScrollView
    {
        get
        {
            return basePanel.view[0].GetComponent<UIScrollView>();
        }
    }

    /// <summary>
    /// OnSpawnLevelEnd applies its scroll offsets relative to these saved values, so repeated
    /// selections do not add up offsets.
    /// </summary>
    public float levelScrollX = 0;
    public float levelScrollclipOffsetX = 0;
    private bool levelScrollBaseSaved = false;

    private DateTime doubleEndTime;

    public UILabel labLevel
    {
        get
        {
            return basePanel.label[1];
        }
    }

    public UILabel labExp
    {
        get
        {
            return basePanel.label[2];
        }
    }

    public UILabel labCountdown
    {
        get
        {
            return basePanel.label[3];
        }
    }
    private GameObject selectLevel = null;

    bool IsDoubleReward
    {
        get
        {
            // Compares the account's double-reward value with the current server time; it is true
            // only while that value is later.
            return Singleton<DataPool>.Instance.acountInfo.is_double_reward > Singleton<DataPool>.Instance.GetServerTime();
        }
    }
    /// <summary>
    /// Fits the map to a 16:9 design. On a 4:3 screen (ratio 1.333) the map is scaled by 1.778 /
    /// 1.333 = 1.333. On a 2:1 screen it is moved to x = -(576 * 2 / 1.778) = -648. At exactly 16:9
    /// nothing changes.
    /// </summary>
    void AutoAadpterMap()
    {
        float mapRadio = 16.0f / 9.0f;
        float screenRadio = (float)Screen.width / (float)Screen.height;
        if (mapRadio > screenRadio)
        {
            Transform map = TransformHelper.FindChild<Transform>(basePanel.transform, "Levels/Env");
            map.localScale = Vector3.one * (mapRadio / screenRadio);
        }
        else if (mapRadio < screenRadio)
        {
            float a = 576f;
            a *= screenRadio / mapRadio;

            Transform map = TransformHelper.FindChild<Transform>(basePanel.transform, "Levels/Env");
            map.localPosition = new Vector3(-a, 0, 0);
        }
    }
    public override void InitWidget()
    {
        AutoAadpterMap();
        // Tweens are disabled and rewound here, so SOnUpdate can later play them forward from
        // their starting state.
        UITweener[] ts = basePanel.GetComponentsInChildren<UITweener>();
        foreach (UITweener tween in ts)
        {
            tween.enabled = false;
            tween.ResetToBeginning();
        }
        foreach (GameObject btn in basePanel.btns)
        {
            UIEventListener.Get(btn).onClick += OnBtnClick;
        }
        bool bShow = false;
        foreach (EctypeChapterInfo ectypeChapterInfo in DataPool.ectypeModel.chapters)
        {
            for (int i = 0; i < SystemDataContant.chapterMaxBoxNum; i++)
            {
                EctypeChapterInfo ctypeChapterInfo = ectypeChapterInfo.chapterBoxInfo.infos[i].chapterInfo;
                List<int> hasGetRewardIdLs = Singleton<DataPool>.Instance.GetAllFuBenBoxProgress();
                if (ctypeChapterInfo.allStartNum >= ectypeChapterInfo.chapterBoxInfo.infos[i].rewardVo.star_num)
                {//已经获得
                    if (!hasGetRewardIdLs.Contains(ectypeChapterInfo.chapterBoxInfo.infos[i].rewardVo.id))
                    {//没有领取
                        bShow = true;
                        break;
                    }
                }
            }
            if (bShow)
            {
                break;
            }
        }

        GameObject mapBtn = TransformHelper.FindChild(mRoot.transform, "fanghuiB");
        // Clearing the handler first means that running InitWidget again does not stack more than
        // one close action on the button.
        UIEventListener.Get(mapBtn.gameObject).onClick = null;
        UIEventListener.Get(mapBtn.gameObject).onClick += (GameObject obj) =>
        {
            GameTools.ClosePanelID(PANEL_ID.FuBenInitShowPanel);
            FightDoorPanel fp = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightDoorPanel] as FightDoorPanel);
            if (fp != null)
                fp.default_panelId = PANEL_ID.PanelNull;
        };
    }

    public override void OnEnable()
    {
        // The base values are taken only on the first enable, before any selection offset has
        // moved the scroll view.
        if (!levelScrollBaseSaved)
        {
            levelScrollX = level_UIScrollView.transform.localPosition.x;
            levelScrollclipOffsetX = level_UIScrollView.panel.clipOffset.x;
            levelScrollBaseSaved = true;
        }

        ShowLabLevelAndExp();
        // Passes null as the old chapter; the handler ignores that argument and only uses the new
        // chapter.
        OnSelectedChapterIdChanged(null, DataPool.ectypeModel.curSelectChapter);
        if (IsDoubleReward)
            Core.GGameMsgProcess.GetInstance().Send_Get_Two_Diaoluo_Packet();
    }

    public void ShowLabLevelAndExp()
    {
        labLevel.text = Singleton<DataPool>.Instance.roleInfo.level.ToString();
        // Produces text such as "120/300": current experience over the value returned by
        // getAcountExp.
        labExp.text = FixTool.GetArrStringToString(new string[] {
            Singleton<DataPool>.Instance.roleInfo.exp.ToString(),
            "/",
            Singleton<DataPool>.Instance.getAcountExp().ToString()
        });
    }

    public override void OnDisable()
    {
        // Destroys the spawned level objects, rearms the tweens and detaches this panel from
        // FightDoorPanel's curOpenPanelUnit when that panel is registered.
        ClearLevels();
        bTweener = true;
        if(Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.FightDoorPanel))
        {
            FightDoorPanel fightPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightDoorPanel]) as FightDoorPanel;
            if (fightPanel != null)
                fightPanel.curOpenPanelUnit = null;
        }
        
    }

    public void SOnUpdate()
    {
        if (bTweener)
        {
            if (basePanel)
            {
                UITweener[] ts = basePanel.GetComponentsInChildren<UITweener>();
                if (ts != null)
                {
                    foreach (UITweener tween in ts)
                    {
                        // TweenColor tweens are skipped, so they stay disabled and rewound from
                        // InitWidget.
                        if (tween as TweenColor)
                        {
                            continue;
                        }
                        tween.enabled = true;
                        tween.PlayForward();
                    }
                }
            }
            bTweener = false;
        }
    }

    protected override void OnAddListener()
    {
        // Event 2063 is removed again in OnRemoveListener; SweepEctypeResponseHandler only
        // refreshes the level and experience labels.
        DataPool.ectypeModel.curSelectChapterChangeSignal += OnSelectedChapterIdChanged;
        GameMain.Instance.evt.AddListener(2063, SweepEctypeResponseHandler);
    }

    protected override void OnRemoveListener()
    {
        DataPool.ectypeModel.curSelectChapterChangeSignal -= OnSelectedChapterIdChanged;
        GameMain.Instance.evt.RemoveListener(2063, SweepEctypeResponseHandler);
    }

    private void SweepEctypeResponseHandler(object param)
    {
        /**
         * 扫荡完成后，刷新界面数据
         */
        ShowLabLevelAndExp();
    }


    public void OnBtnClick(GameObject btn)
    {
        // Only the two arrow buttons act; they step the chapter selection forward or back. Clicks
        // on any other button name do nothing.
        switch (btn.name)
        {
            case "rightArrowBtn":
                {
                    DataPool.ectypeModel.SwitchNextSelectChapter(true);
                }
                break;
            case "leftArrowBtn":
                {
                    DataPool.ectypeModel.SwitchNextSelectChapter(false);
                }
                break;
        }
    }

    public void OnChapterClick(ChapterItem chapterItem)
    {
        // Clicking the chapter that is already selected, matched by chapter id, does nothing.
        if (DataPool.ectypeModel.curSelectChapter.chapterId != chapterItem.chapterInfo.chapterId)
        {
            DataPool.ectypeModel.curSelectChapter = chapterItem.chapterInfo;
            UpdateRewardDataForTheCurrentChapter();
        }
    }

    public void OnClickLevelHandler(EctypeItem ectypeItem)
    {
        StaticEctypeVo curEct = StaticDataPool.staticEctypePool.GetVoData(ectypeItem.unitInfo.ectypeId);
        int curLevel = Singleton<DataPool>.Instance.roleInfo.level;
        // If the player's level is too low, a tip built from error code 1085 shows the required
        // level. Otherwise the challenge panel opens and is given this level's unit info.
        if (curLevel < curEct.level)
        {//如果玩家等级不够
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1085, new string[] { curEct.level.ToString() }), 0f);
        }
        else
        {
            PanelUnit panelUnit = GameTools.OpenPanelID(PANEL_ID.EctypeChallengePanel, null);
            panelUnit.mRoot.GetComponent<EctypeChallengePanel>().SetUnitInfo(ectypeItem.unitInfo);
        }
    }

    public void UpdateRewardDataForTheCurrentChapter()
    {
        if (curChapterInfo == null) return;
        for (int i = 0;i < curChapterInfo.ectypes.Count; i++)
        {
            EctypeUnitInfo info = curChapterInfo.ectypes[i];
            // Level objects are found by their ectype id as the child name. Ids with no matching
            // child are skipped.
            Transform itemBg = levelGrid.transform.Find(info.ectypeId.ToString());
            if (itemBg)
            {
                EctypeItem ectypeItem = itemBg.GetComponent<EctypeItem>();
                // An entry in the double-chapter dictionary makes the item show that double
                // reward. With no entry, the item's no-argument flush is called instead.
                if (Singleton<DataPool>.Instance.mActiveManager.actDoubleChapterDic.ContainsKey(info.ectypeId))
                {
                    //已领当前关卡双倍箱子
                    DoubleChapterList vo = Singleton<DataPool>.Instance.mActiveManager.actDoubleChapterDic[info.ectypeId];
                    ectypeItem.FlushDoubleReward(vo);
                }
                else
                    ectypeItem.FlushDoubleReward();
            }
        }
    }

    private void OnSelectedChapterIdChanged(EctypeChapterInfo old, EctypeChapterInfo selectedChapter)
    {
        SpawnLevels(selectedChapter);
        ShowBoxProgress(selectedChapter, selectedChapter.chapterBoxInfo);
    }
    /// <summary>
    /// Loads the chapter's icon config from preBattleScenePath plus "/" plus the chapter id. Old
    /// levels are destroyed before the spawn starts.
    /// </summary>
    private void SpawnLevels(EctypeChapterInfo chapterInfo)
    {
        curChapterInfo = chapterInfo;
        string chapterConfigPath = FixTool.GetArrStringToString(new string[] {
            DragItem.preBattleScenePath,
            "/",
            chapterInfo.chapterId.ToString()
        });
        chapterIconConfig = GameTools.LoadAsset<ChapterIconConfig>(chapterConfigPath);
        // The background width is the last config entry's x plus 700. For example, an x of 1800
        // gives an Env width of 2500. This line requires levelConfigs to have at least one entry.
        float postFix = chapterIconConfig.levelConfigs[chapterIconConfig.levelConfigs.Count - 1].localPos.x;
        int width = 700;
        TransformHelper.FindChild<UITexture>(mRoot.transform, "Env").width = (int)(postFix + width);
        TransformHelper.FindChild<UILabel>(basePanel.transform, "Panel/AnchorLeftUp/Label_Name").text = string.Format(LanguageMgr.Get("ChapterName"), chapterInfo.chapterId);
        string spName = FixTool.GetArrStringToString(new string[] { "map", chapterInfo.chapterId.ToString() });
        string url = FixTool.GetArrStringToString(
                new string[] { ResourcePath.Icon.chapterBgPicprePath, "/", spName });
        basePanel.view[1].GetComponent<UITexture>().mainTexture = HotResources.Load<Texture2D>(url);
        ClearLevels();
        
        // The listener is added before the spawn starts so that the completion notice reaches
        // OnSpawnLevelEnd; that method removes it again.
        Messenger.AddListener(NotiConst.chapater_level_end.ToString(), OnSpawnLevelEnd);

        UnityNormalSingleton<ChapterFirstOpenCGManager>.Instance.startSpawnNormalLevels(this,chapterIconConfig,chapterInfo);
    }

    public void OnSpawnLevelEnd()
    {

        Messenger.RemoveListener(NotiConst.chapater_level_end.ToString(), OnSpawnLevelEnd);
        EctypeItem ectypeitem = null;
        if (Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype != null)
        {
            ectypeitem = levels.Find(t => t.unitInfo.ectypeId == Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype.ectypeId);
        }
        if (Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype != null && ectypeitem != null)
        {
            float offset = 0;
            // Scrolls only when the item is past the panel width minus 91. For example, with a
            // width of 1000 and an item at x 1200, offset = -91 + 600 = 509. The view then moves
            // to base - 509 while clipOffset moves to base + 509, keeping the content in place on
            // screen.
            if (ectypeitem.transform.localPosition.x > level_UIScrollView.panel.width - 91)
                offset = -91 + ectypeitem.transform.localPosition.x / 2;
            //reference:74*180   ectype:411x411经验出来的
            level_UIScrollView.transform.localPosition = new Vector3(levelScrollX - offset, level_UIScrollView.transform.localPosition.y, 0);
            level_UIScrollView.panel.clipOffset = new Vector3(levelScrollclipOffsetX + offset, level_UIScrollView.panel.clipOffset.y, 0);

            if (Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype.needShowCreateEffect)
            {
                // The previous level is looked up by ectype id minus one and is passed to the
                // first-open effect.
                EctypeItem ectypeitemBefore = levels.Find(t => t.unitInfo.ectypeId == Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype.ectypeId - 1);
                UnityNormalSingleton<ChapterFirstOpenCGManager>.Instance.startPlayLevelFirstOpen(this,chapterIconConfig,ectypeitemBefore,ectypeitem);
                // The flag is cleared so the first-open effect plays only once for this level.
                // Test2 places the marker when the same end notice fires after the effect.
                Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype.needShowCreateEffect = false;
                Messenger.AddListener(NotiConst.chapater_level_end.ToString(), Test2);
            }
            else
            {
                ShowSelectLevel(ectypeitem);
            }
        }
        else
        {
            // When no level is selected, or the selected one was not found, the marker goes to the
            // chapter's first level. That level is matched by reference, not by id.
            ectypeitem = levels.Find(t => t.unitInfo == Singleton<EctypeModel>.Instance.curSelectChapter.firstEctype);
                ShowSelectLevel(ectypeitem);
        }
        SOnUpdate();
    }
    /// <summary>
    /// Creates one selection marker on first use, inactive, and then only reparents it to the given
    /// item. Types 0, 1 and 2 set its scale to 0.6, 0.85 or 1. Other types keep the previous scale.
    /// </summary>
    void ShowSelectLevel(EctypeItem ectypeItem)
    {

            if (ectypeItem == null) return;

            if (selectLevel == null)
            {
                string preSelectLevelGoPath = FixTool.GetArrStringToString(new string[]{
                DragItem.prePath,
                "/",
                DragItem.BATTLESCENE_SELECT_PREFAB
            });
                selectLevel = GameTools.AddChildInitialize(mRoot, preSelectLevelGoPath);
                selectLevel.SetActive(false);
            }

            selectLevel.transform.parent = ectypeItem.transform;
            selectLevel.transform.localPosition = Vector3.zero;

            switch (ectypeItem.unitInfo.vo.type)
            {
                case 0:
                    selectLevel.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
                    break;
                case 1:
                    selectLevel.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
                    break;
                case 2:
                    selectLevel.transform.localScale = new Vector3(1, 1, 1);
                    break;
            }
       
    }
    public void Test2()
    {
        // Removes itself first so the listener fires only once. It then matches the selected level
        // by reference rather than by id.
        Messenger.RemoveListener(NotiConst.chapater_level_end.ToString(), Test2);
        EctypeItem ectypeitem = levels.Find(t => t.unitInfo == Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype);
        ShowSelectLevel(ectypeitem);
    }
    private void ClearLevels()
    {
        BetterList<Transform> ls = levelGrid.GetChildList();
        for (int i = 0; i < ls.size; i++)
        {
            // DestroyImmediate removes the children at once, so the grid is empty before new
            // levels are spawned into it.
            UnityEngine.Object.DestroyImmediate(ls[i].gameObject);
        }
        levels.Clear();
    }

    public void ShowBoxProgress(EctypeChapterInfo selectedChapter, ChapterBoxInfo chapterBoxInfo)
    {
        // The slider shows collected stars over the chapter's total stars, for example 12 / 30 =
        // 0.4. Box views start at view index 2, one per box.
        basePanel.slider[0].value = (float)selectedChapter.allStartNum / selectedChapter.curAllVoStarNum;
        basePanel.label[0].text = selectedChapter.allStartNum.ToString();
        for (int i = 0; i < SystemDataContant.chapterMaxBoxNum; i++)
        {
            basePanel.view[2 + i].GetComponent<BoxRewardPanel>().InitChapterView(i,chapterBoxInfo.infos[i], this);
        }
    }
    public void ShowOpenReward(CommonReward reward)
    {
        //直接显示物品获得面板
        Singleton<SceneMgr>.Instance.CreateCommandPanel(reward);
        // Requires boxRewardPanel to have been assigned before this call, because the reward id of
        // the box just opened is read from it.
        Singleton<DataPool>.Instance.AddChapterBoxInfo(boxRewardPanel.GetChapterBoxUnitInfo().rewardId);//显示箱子稍后换状态
    }
    public void RefreshBoxState()
    {
        EctypeChapterInfo selectedChapter = DataPool.ectypeModel.curSelectChapter;
        ShowBoxProgress(selectedChapter, selectedChapter.chapterBoxInfo);
    }

    public BoxRewardPanel boxRewardPanel;

    public ChapterIconConfig chapterIconConfig;

    /// <summary>
    /// Static, so every instance shares it. SpawnLevels sets it, and
    /// UpdateRewardDataForTheCurrentChapter returns early while it is null.
    /// </summary>
    public static EctypeChapterInfo curChapterInfo;
}
