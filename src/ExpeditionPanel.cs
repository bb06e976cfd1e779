/*
 * Drives the expedition screen: enabling it hides the noOpen view, wires the back button and
 * starts a coroutine that spawns one chapter item per chapter from the shared expedition model
 * into the first grid. Each clickable chapter reports clicks to OnChapterClick, which writes the
 * model's current chapter. The model's change signal, subscribed in OnAddListener, calls
 * OnSelectedChapterIdChanged, which highlights the matching item and refills the expedition cells
 * for that chapter. Disabling the panel clears the chapter list and both map textures and drops
 * the fight door panel's reference to its open unit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class ExpeditionPanel : PanelUnit
{
    public UIGrid chapterGrid
    {
        get { return basePanel.grid[0]; }
    }

    public UIGrid levelGrid
    {
        get { return basePanel.grid[1]; }
    }

    public GameObject noOpen
    {
        get { return basePanel.view[2]; }
    }
    public UITexture spr2dMapBg
    {
        get { return basePanel.view[5].GetComponent<UITexture>(); }
    }
    public UITexture spr2dMapBgBg
    {
        get { return basePanel.view[6].GetComponent<UITexture>(); }
    }


    /// <summary>
    /// Filled by SpawnChapters and walked by OnSelectedChapterIdChanged to set highlights;
    /// OnDisable empties it so a later enable starts without stale items.
    /// </summary>
    public List<YuanzhengItem> chapters = new List<YuanzhengItem>();

    public ExpeditionItem expeditionItemWithBtnFinish = null;

    public override void InitWidget()
    {
       
    }

    public override void OnEnable()
    {
        noOpen.SetActive(false);
        initView();
    }

    public override void OnDisable()
    {
        chapters.Clear();

        spr2dMapBg.mainTexture = null;
        spr2dMapBgBg.mainTexture = null;

        // The fight door panel may not be registered in the current scene, so its entry is looked
        // up only when the key exists.
        if (SceneMgr.Instance.current.panels.ContainsKey(PANEL_ID.FightDoorPanel))
        {
            var fightDoorPanel = SceneMgr.Instance.current.panels[PANEL_ID.FightDoorPanel] as FightDoorPanel;
            if (fightDoorPanel != null) fightDoorPanel.curOpenPanelUnit = null;
        }
    }



    public void initView()
    {
        UIEventListener.Get(TransformHelper.FindChild(mRoot.transform, "fanghuiB")).onClick = null;
        // Assigning the delegate rather than adding to it means each enable leaves a single
        // handler on the button.
        UIEventListener.Get(TransformHelper.FindChild(mRoot.transform, "fanghuiB")).onClick = OnBtnClick;
        // Chapter spawning runs as a coroutine started on GameMain.Instance.
        GameMain.Instance.StartCoroutine(mTestInit());
    }

    IEnumerator mTestInit()
    {
        yield return GameMain.Instance.StartCoroutine( SpawnChapters(Singleton<DataPool>.Instance.expeditionModel));
    }

    protected override void OnAddListener()
    {
        Singleton<DataPool>.Instance.expeditionModel.curSelectChapterChangeSignal += OnSelectedChapterIdChanged;
    }

    protected override void OnRemoveListener()
    {
        Singleton<DataPool>.Instance.expeditionModel.curSelectChapterChangeSignal -= OnSelectedChapterIdChanged;
    }

    public void OnBtnClick(GameObject btn)
    {
        switch (btn.name)
        {
            case "fanghuiB":
                GameTools.ClosePanelID(PANEL_ID.ExpeditionPanel);
                
                var panel = SceneMgr.Instance.current.panels[PANEL_ID.FightDoorPanel] as FightDoorPanel;
                if (panel != null) panel.default_panelId = PANEL_ID.PanelNull;
                break;
        }
    }

    IEnumerator SpawnChapters(ExpeditionModel model)
    {

        ArrayList argList = new ArrayList();

        // Each chapter info is wrapped in a one-element object array, and that array is what
        // InitModel receives for the item at the same index.
        foreach (var chapterInfo in model.getChapterList())
        {
            argList.Add(new object[] { chapterInfo });

        }

        var prefabPath = UI.DragItem.prePath + "/" + UI.DragItem.BattleScene_ECTYPE_ChapterPrefab;

        // Existing children of the chapter grid are closed through their DragItemPanel before the
        // new set is added.
        foreach (Transform item in chapterGrid.transform)
        {
            item.GetComponent<DragItemPanel>().Close();
        }

        for (int i = 0; chapterGrid != null && argList != null && i < argList.Count; i++)
        {
            var chapter = GameTools.AddChild(chapterGrid.gameObject, prefabPath);
            chapter.transform.name += i.ToString();
            chapter.GetComponent<YuanzhengItem>().InitModel(argList[i]);
            chapter.GetComponent<YuanzhengItem>().TriggeriInitModelSignal();
            // Setting a component's name renames its GameObject, so this replaces the
            // index-suffixed name above with the chapter id.
            chapter.GetComponent<YuanzhengItem>().name = chapter.GetComponent<YuanzhengItem>().chapterInfo.chapterId.ToString(); ;
            // Only chapters with canClick subscribe to selection; the others are shown but cannot
            // change the current chapter.
            if(chapter.GetComponent<YuanzhengItem>().chapterInfo.canClick)
                chapter.GetComponent<YuanzhengItem>().selectSignal += OnChapterClick;
            chapters.Add(chapter.GetComponent<YuanzhengItem>());
        }
        chapterGrid.Reposition();
        chapterGrid.repositionNow = true;

        // Called directly with a null old value so that, once the items exist, the model's current
        // chapter is highlighted and its expedition list is filled.
        OnSelectedChapterIdChanged(null, Singleton<DataPool>.Instance.expeditionModel.curSelectChapter);

        yield return new WaitForEndOfFrame();
    }

    void OnSelectedChapterIdChanged(EctypeChapterInfo old, EctypeChapterInfo selectedChapter)
    {
        foreach (YuanzhengItem chapater in chapters)
        {
            // Only the item whose chapter id matches is highlighted; every other item is set to
            // unhighlighted.
            if (chapater.chapterInfo.chapterId == selectedChapter.chapterId) chapater.HightLight(true);
            else chapater.HightLight(false);

        }
        initExpeditionList(selectedChapter.chapterId);
    }

    //添加选择章节的方法
    public void OnChapterClick(YuanzhengItem chapterItem)
    {
        // Assigns only when the id differs, so clicking the chapter that is already selected
        // writes nothing to the model.
        if (Singleton<DataPool>.Instance.expeditionModel.curSelectChapter.chapterId != chapterItem.chapterInfo.chapterId) Singleton<DataPool>.Instance.expeditionModel.curSelectChapter = chapterItem.chapterInfo;
    }

  
    public void initExpeditionList(int chapterId)
    {
        // The team limit comes from the static row keyed by the role's level; label 0 is given the
        // current expedition count and that limit as the two text arguments.
        StaticExpeditionMaxTeamVo staticVo = StaticDataPool.staticExpeditionMaxTeamPool.GetStaticDataVo(Singleton<DataPool>.Instance.roleInfo.level);
        basePanel.label[0].text = GameTools.GetErrCodeText(8103, new string[] { Singleton<DataPool>.Instance.expeditionDic.Count.ToString(), staticVo.teamNum.ToString() });

        List<ExpeditionInfo> newExpedition = Singleton<DataPool>.Instance.expeditionModel.getExpeditionList(chapterId, this);
        int cellIndex = 0;
        // A cell is shown only if its index is below the list length: with 3 expeditions and 5
        // cells, cells 0–2 show and cells 3–4 hide.
        foreach (var cell in basePanel.cell)
        {
            if (cell != null) cell.gameObject.SetActive(cellIndex < newExpedition.Count);
            cellIndex++;
        }
        if(newExpedition.Count>0)
        {
            noOpen.SetActive(false);
            for (int i = 0; i < newExpedition.Count; i++)
            {
                // Only as many slots as there are expeditions are filled; cells past the list are
                // hidden above.
                if (basePanel.cell[i] != null) basePanel.cell[i].GetComponent<ExpeditionItem>().InitModel(newExpedition[i]);
            }
        }
        else
        {
            // With no expeditions for the chapter, the noOpen view is shown instead of any cells.
            noOpen.SetActive(true);
        }
        
    }

    public void updataCurChapterRuby()
    {
        // Walks the grid's child transforms rather than the chapters list, asking each chapter
        // item to refresh its ruby display.
        foreach (Transform item in basePanel.grid[0].transform)
        {
            item.GetComponent<YuanzhengItem>().showRubyState();
        }
    }
    
}
