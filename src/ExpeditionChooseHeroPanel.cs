/*
 * Shows the player's heroes that meet the current expedition's conditions, in a recycled scrolling
 * list. On enable the list is rebuilt: matching heroes are wrapped in SoulModel, their battle
 * power is cached, and they are sorted strongest first and passed as arguments to the wrap
 * content. InitItem fills or hides each recycled row by its data index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;




public class ExpeditionChooseHeroPanel : PanelUnit
{

    public List<SoulModel> listHasHero = new List<SoulModel>();
    private ArrayList argList= new ArrayList();
    public GameObject backBtn;
    private UIWrapContent wrapContent;

    /// <summary>
    /// Battle power by hero id, filled before sorting so the comparer reads cached values instead
    /// of recomputing them on every comparison.
    /// </summary>
    Dictionary<long, int> tempFightForceDic = new Dictionary<long, int>();

    public override void InitWidget ()
    {
        backBtn = mRoot.transform.Find("fanghui/fanghuiB").gameObject;
        UIEventListener.Get(backBtn).onClick += BtnClick;
        wrapContent = basePanel.grid[0].GetComponent<UIWrapContent>();
        wrapContent.onInitializeItem = InitItem;
        basePanel.view[0].SetActive(false);
    }
    public override void OnEnable()
    {
        // Both lists are cleared first because updateView only appends.
        argList.Clear();
        listHasHero.Clear();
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
        string btnName = goObj.name;
        switch (btnName)
        {
            case "fanghuiB":
				GameTools.ClosePanelID(PANEL_ID.ExpeditionChooseHeroPanel);
                break;
            default:
                break;
        }
    }
    //刷新界面
    private void updateView()
    {
        foreach (var item in Singleton<DataPool>.Instance.herosDic.Values)
        {
            bool isMeet = Singleton<DataPool>.Instance.expeditionModel.isMeetConditions(item);
            if (isMeet == true)
            {
                ConfigHeroVo vo = StaticDataPool.configHeroPool.GetConfigHeroVo(item.soulId);
                listHasHero.Add(new SoulModel(vo, item, SoulModel.State.has, SoulListType.EXPEDITION));
            }
        }

        tempFightForceDic.Clear();
        for (int i = 0; i < listHasHero.Count; i++)
            tempFightForceDic.Add(listHasHero[i].cacheSoul.id, Formula.GetSoulBattlePower(listHasHero[i].cacheSoul.id));
        listHasHero.Sort(compare);

        foreach (SoulModel soulModel in listHasHero)
        {
            argList.Add(new object[] { soulModel });
        }
        wrapContent.minIndex = 0;
        // With exactly one hero, maxIndex is set to 1 rather than 0; InitItem hides the extra row,
        // since its index is not less than the count.
        if (argList.Count - 1 == 0)
            wrapContent.maxIndex = 1;
        else
            wrapContent.maxIndex = argList.Count - 1;
        wrapContent.enabled = true;
    }

    /// <summary>
    /// Sorts in descending order: higher battle power first, then higher level, then higher id. For
    /// example, with equal power, levels 30 and 25 give -1, so level 30 comes first.
    /// </summary>
    public int compare(SoulModel soul1, SoulModel soul2)
    {
        int fightPower1 = tempFightForceDic[soul1.cacheSoul.id];
        int fightPower2 = tempFightForceDic[soul2.cacheSoul.id];
        if (fightPower1 < fightPower2)
            return 1;
        else if (fightPower1 == fightPower2)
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
        // Rows whose index is past the data are hidden rather than left with stale content.
        if (nIndex < argList.Count)
        {
            go.SetActive(true);
            go.GetComponent<mSoulGrid>().InitModel(argList[nIndex]);
        }
        else {
            go.SetActive(false);
        }

    }
}
