/*
 * Builds a scrolling list of the heroes held in DataPool.herosDic for guild resource defence,
 * filtered by the chosen type and sorted strongest first. OnEnable and each type button empty both
 * lists, set selecttype through SelectSoulTypeBtn and then call updateView. updateView fills
 * listHasHero, caches each hero's battle power, sorts with compare and wraps every model into
 * argList. The UIWrapContent then pulls rows by index through InitItem, so argList must be
 * complete before the wrap is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using mGame;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using proto.common;

public class GuildResDefChooseHero : PanelUnit
{
    public List<SoulModel> listHasHero = new List<SoulModel>();
    public GameObject backBtn;
    /// <summary>
    /// Holds one entry per listed hero, each an object[] holding its SoulModel, in the same order
    /// as the sorted listHasHero; InitItem reads it by row index.
    /// </summary>
    ArrayList argList = new ArrayList();  // 传入数组
    UIWrapContent wrapContent;
    int selecttype = 0;
    UIToggle alltoggle;
    /// <summary>
    /// Maps hero id to battle power, filled in updateView before sorting so compare looks values up
    /// instead of recomputing them on each comparison.
    /// </summary>
    Dictionary<long, int> tempFightForceDic = new Dictionary<long, int>();

    public override void InitWidget()
    {
        backBtn = mRoot.transform.Find("fanghui/fanghuiB").gameObject;
        UIEventListener.Get(backBtn).onClick += BtnClick;
        // This is the first button's toggle; OnEnable switches it back on each time the panel
        // opens.
        alltoggle = basePanel.btns[0].GetComponent<UIToggle>();
        for (int i = 0; i < basePanel.btns.Length; i++)
            UIEventListener.Get(basePanel.btns[i]).onClick += BtnClick;
        wrapContent = basePanel.grid[0].GetComponent<UIWrapContent>();
        wrapContent.onInitializeItem = InitItem;
    }

    public override void OnEnable()
    {
        // updateView only appends, so both lists are emptied first or heroes from the previous
        // opening would show twice.
        argList.Clear();
        listHasHero.Clear();
        alltoggle.value = true;
        SelectSoulTypeBtn(BingZhongType.ALL);
        SelectSoulTypeBtn(BingZhongType.ALL);
        updateView();
    }

    protected override void OnAddListener()
    {

    }
    protected override void OnRemoveListener()
    {
    }

    void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "fanghuiB":
                GameTools.ClosePanelID(PANEL_ID.Guild_ResDef_Choose_Hero_Panel);
                // After closing, the defence panel behind is set back to sortingOrder 1 when it is
                // visible.
                var panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Res_Def_Panel] as GuildResDefPanel;
                if (panel.isVisable)
                    panel.renderer.sortingOrder = 1;
                break;
            case "All":
                SelectSoulTypeBtn(BingZhongType.ALL);
                break;
            case "Fighter":
                SelectSoulTypeBtn(BingZhongType.FIGHTER);
                break;
            case "Assaulter":
                SelectSoulTypeBtn(BingZhongType.ASSAULTER);
                break;
            case "Armorer":
                SelectSoulTypeBtn(BingZhongType.ARMORER);
                break;
            case "Pistoler":
                SelectSoulTypeBtn(BingZhongType.PISTOLER);
                break;
            case "Shotter":
                SelectSoulTypeBtn(BingZhongType.SHOOTER);
                break;
            case "Sniper":
                SelectSoulTypeBtn(BingZhongType.SNIPER);
                break;
        }
        // Every button except back, including any name not matched above, rebuilds the list for
        // the current selecttype.
        if (goObj.name != "fanghuiB")
        {
            argList.Clear();
            listHasHero.Clear();
            updateView();
            wrapContent.SortBasedOnScrollMovement();
        }
    }

    void SelectSoulTypeBtn(BingZhongType bingZhongType)
    {
        // The type is run through HotFixTool.RenewEnum and kept as the int that updateView
        // compares against herovo.type.
        int bingZhongID = (int)HotFixTool.RenewEnum(bingZhongType);
		if (bingZhongID != selecttype)
		{
			selecttype = bingZhongID;
		}
    }

    void updateView()
    {
        foreach (var data in Singleton<DataPool>.Instance.herosDic.Values)
        {
            ConfigHeroVo herovo = StaticDataPool.configHeroPool.GetConfigHeroVo(data.soulId);
            // A selecttype of 0 lists every hero; any other value keeps only heroes whose config
            // type matches it.
            if (selecttype != 0)
            {
                if (herovo.type == selecttype)
                {
                    listHasHero.Add(new SoulModel(herovo, data, SoulModel.State.has, SoulListType.GUILDRESDEF)); //添加到列表中去
                }
            }
            else
            {
                listHasHero.Add(new SoulModel(herovo, data, SoulModel.State.has, SoulListType.GUILDRESDEF)); //添加到列表中去
            }
        }
        tempFightForceDic.Clear();
        // Each hero id may appear only once here, since Dictionary.Add throws on a repeated key.
        for (int i = 0; i < listHasHero.Count; i++)
            tempFightForceDic.Add(listHasHero[i].cacheSoul.id, Formula.GetSoulBattlePower(listHasHero[i].cacheSoul.id));
        listHasHero.Sort(compare);
        foreach (var v in listHasHero)
        {
            argList.Add(new object[] { v });
        }
        wrapContent.minIndex = 0;
        // With one hero, maxIndex is widened to 1 and InitItem hides the row at index 1; with no
        // heroes, Count - 1 gives -1.
        if (argList.Count - 1 == 0)
            wrapContent.maxIndex = 1;
        else
            wrapContent.maxIndex = argList.Count - 1;
        wrapContent.enabled = true;
    }

    /// <summary>
    /// Orders by battle power, then level, then id, each descending; returning 1 puts soul1 after
    /// soul2. For powers 500 and 800 the 800 hero comes first, and at equal power levels 30 and 40
    /// put level 40 first.
    /// </summary>
    public int compare(SoulModel soul1, SoulModel soul2)
    {
        int fightForce1 = tempFightForceDic[soul1.cacheSoul.id];
        int fightForce2 = tempFightForceDic[soul2.cacheSoul.id];
        if (fightForce1 < fightForce2)
            return 1;
        else if (fightForce1 == fightForce2)
            if (soul1.cacheSoul.level < soul2.cacheSoul.level)
                return 1;
            else if (soul1.cacheSoul.level == soul2.cacheSoul.level)
                if (soul1.cacheSoul.id < soul2.cacheSoul.id)
                    return 1;
                else if (soul1.cacheSoul.id == soul2.cacheSoul.id)
                    return 0;
                else
                    return -1;
            else
                return -1;
        else
            return -1;
    }

    void InitItem(GameObject go, int wrapIndex, int nIndex)
    {
        // Wrap rows past the end of argList are hidden instead of bound.
        if (nIndex < argList.Count)
        {
            go.SetActive(true);
            go.GetComponent<mSoulGrid>().InitModel(argList[nIndex]);//添加到这个wrap里面去
        }
        else
        {
            go.SetActive(false);
        }
    }
}
