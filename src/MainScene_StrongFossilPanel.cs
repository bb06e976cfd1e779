/*
 * Shows the strengthening-stone bag tab with the same list, selection and detail flow as the other
 * bag tabs. PackageModel's strongFossilTabSelect holds the shared selection, and its change signal
 * drives FreshCurSelectItem. Both action buttons open StrongFossilExchangePanel, set to Compose or
 * Resolve mode. Whether each button is enabled depends on the stone's quality and owned count. A
 * strongFossilExchange response clears the selection and rebuilds the list.
 */
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class MainScene_StrongFossilPanel : BaeTab_ItemModelPanel
{
    public SetButtonAtate getBtn
    {
        get { return basePanel.btns[0].GetComponent<SetButtonAtate>(); }
    }
    public SetButtonAtate sellBtn
    {
        get { return basePanel.btns[1].GetComponent<SetButtonAtate>(); }
    }
    public override void InitWidget()
    {
        base.InitWidget();
        // BtnClick routes these clicks by name and expects huodeB and chushouB.
        UIEventListener.Get(getBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(sellBtn.gameObject).onClick += BtnClick;
    }
    public override void OnEnable()
    {
        FreshView();
    }
    public override void OnDisable()
    {
        // Clears this tab's selection on hide, as the other bag tabs do.
        Singleton<PackageModel>.Instance.strongFossilTabSelect = null;
    }
    protected override void OnAddListener()
    {
        // Despite its name, resp_onSell is bound to the exchange response, which both Compose and
        // Resolve produce.
        GameMain.Instance.evt.AddListener((int)ServiceID.strongFossilExchange, resp_onSell);
        Singleton<PackageModel>.Instance.strongFossilTabSelectChangeSignal += FreshCurSelectItem;
    }
    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener((int)ServiceID.strongFossilExchange, resp_onSell);
        Singleton<PackageModel>.Instance.strongFossilTabSelectChangeSignal -= FreshCurSelectItem;
    }
    public override void BtnClick(GameObject goObj)
    {
        Debug.Log(goObj.name);
        StrongFossilExchangePanel panel;
        switch (goObj.name)
        {
            case "huodeB":
                GameTools.OpenPanelID(PANEL_ID.MainScene_StrongFossilExchangePanel);
                // After opening, the panel's component is fetched from the current scene's root,
                // and type is set before InitData so that InitData sees the chosen mode.
                panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_StrongFossilExchangePanel].mRoot.GetComponent<StrongFossilExchangePanel>();
                panel.type = ExchangeType.Compose;
                panel.InitData();
                break;
            case "chushouB":
                GameTools.OpenPanelID(PANEL_ID.MainScene_StrongFossilExchangePanel);
                panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_StrongFossilExchangePanel].mRoot.GetComponent<StrongFossilExchangePanel>();
                panel.type = ExchangeType.Resolve;
                panel.InitData();
                break;
        }
    }
    public override void FreshView()
    {
        FreshItemView(Singleton<PackageModel>.Instance.groupByTablType(BagTabType.qianghuashi), () =>
        {
            // Called after all rows have spawned, with null as the previous selection.
            FreshCurSelectItem(null, Singleton<PackageModel>.Instance.strongFossilTabSelect);
        });
    }
    public override void FreshItemView(List<CacheItem> curSelect, Action onAllFinished = null)
    {     
        // Sorted with StrongFossilSortOrder before the first item becomes the selection; an empty
        // list leaves the old selection in place.
        curSelect.Sort(GameTools.StrongFossilSortOrder);
        if (curSelect != null && curSelect.Count > 0)
            Singleton<PackageModel>.Instance.strongFossilTabSelect = curSelect[0];
        // Split with 8 as the column count; each inner array becomes one row of daojuItem cells.
        CacheItem[][] itemColums = FixUtil.SpliteToArrays_CertainCols(curSelect.ToArray(), 8);
        ArrayList[] datas = null;
        if (itemColums != null)
        {
            datas = new ArrayList[itemColums.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                datas[i] = new ArrayList();
                for (int j = 0; j < itemColums[i].Length; j++)
                {
                    datas[i].Add(new System.Object[] { itemColums[i][j] });
                }
            }
        }
        string dragItemPre = DragItem.prePath + "/" + DragItem.daojuItem_row;
        string dragItem = DragItem.prePath + "/" + DragItem.daojuItem;
        GameMain.Instance.StartCoroutine(GameTools.SpawnDrag2dArrayItems(basePanel.grid[0], dragItemPre, datas, dragItem, 1, OnRowSpawn, onAllFinished));
    }
    public override void FreshCurSelectItem(CacheItem old, CacheItem curSelect)
    {
        base.FreshCurSelectItem(old, curSelect);
        curSelectItemContent.SetActive(curSelect != null);
        emptyItemModel.SetActive(curSelect == null);
        if (curSelect != null)
        {
            ConfigItemVo vo = Singleton<PackageModel>.Instance.getItemVo(curSelect);
            basePanel.view[0].GetComponent<BoxItemGrid>().InitModel(new object[]{ BoxRewardType.item, new ItemDrop
            {
                type = (int)ItemType.ITEM,
                itemId = curSelect.itemId,
                num = curSelect.num
            }});
            curSelecItemNameLabel.text = vo.name;
            curSelecItemTypeLabel.text = GameTools.GetErrCodeText(8137, new string[] { curSelect.num.ToString() });
            // Converts the literal backslash-n sequences in the config description into line
            // breaks.
            curSelecItemDescLabel.text = vo.desc.Replace("\\n", "\n");
            curSelecItemPriceLabel.text = GameTools.GetErrCodeText(8138, new string[] { vo.sell_price.ToString() });
            // Get needs quality below 5 and at least 6 owned: quality 3 with 6 owned is enabled,
            // but quality 5, or only 5 owned, is disabled.
            getBtn.SetState(vo.quality < 5 && curSelect.num >= 6 ? true : false);
            // Sell, which opens Resolve, needs quality above 1, so quality 1 stones cannot be
            // resolved.
            sellBtn.SetState(vo.quality > 1 ? true : false);
        }
    }
    public void resp_onSell(object obj)
    {
        // Clearing the selection before FreshView lets the rebuilt list choose its first sorted
        // stone again.
        Singleton<PackageModel>.Instance.strongFossilTabSelect = null;
        FreshView();
    }
}
