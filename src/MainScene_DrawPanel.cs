/*
 * Shows the drawPic bag tab. It lists the items, keeps one of them selected, and shows that item's
 * details with get and sell buttons. FreshView fetches the tab's items from PackageModel and sorts
 * them. It makes the first one the selection and spawns the grid row by row in a coroutine. When
 * the grid is finished, it fills the detail area for the current selection. Later selection
 * changes arrive through PackageModel's drawTabSelectChangeSignal. After a sell or use response
 * from the server, the selection is cleared and the whole list is rebuilt.
 */
using com.torlebex.xxjn.proto;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class MainScene_DrawPanel : BaeTab_ItemModelPanel
{
    /// <summary>
    /// Slot 0 of basePanel.btns; BtnClick expects this object to be named huodeB, and slot 1 to be
    /// named chushouB.
    /// </summary>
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
        UIEventListener.Get(getBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(sellBtn.gameObject).onClick += BtnClick;
    }
    public override void OnEnable()
    {
        FreshView();
    }
    public override void OnDisable()
    {
        // Clears this tab's selection on hide. Because FreshItemView only sets a selection when
        // the list has items, an empty list on the next show then leaves it null.
        Singleton<PackageModel>.Instance.drawTabSelect = null;
    }
    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener((int)ServiceID.sellItem, resp_onSell);
        GameMain.Instance.evt.AddListener((int)ServiceID.useItem, OnResponseUseDrawItem);
        // OnRemoveListener takes off exactly these three handlers, so the two methods must be
        // changed together.
        Singleton<PackageModel>.Instance.drawTabSelectChangeSignal += FreshCurSelectItem;
    }
    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener((int)ServiceID.sellItem, resp_onSell);
        GameMain.Instance.evt.RemoveListener((int)ServiceID.useItem, OnResponseUseDrawItem);
        Singleton<PackageModel>.Instance.drawTabSelectChangeSignal -= FreshCurSelectItem;
    }
    public override void BtnClick(GameObject goObj)
    {
        Debug.Log(goObj.name);
        switch (goObj.name)
        {
            case "huodeB":
                GameTools.OpenPanelID(PANEL_ID.MainScene_DrawExchangePanel);
                break;
            case "chushouB":
                // The sell panel reads its item from PackageModel's current tab selection rather
                // than receiving it here.
                GameTools.OpenPanelID(PANEL_ID.MainScene_SellItemPanel);
                break;
        }
    }
    public override void FreshView()
    {
        // FreshCurSelectItem runs only after every row has been spawned, so the details are filled
        // once the grid exists; null is passed as the old selection.
        FreshItemView(Singleton<PackageModel>.Instance.groupByTablType(BagTabType.drawPic), () =>
        {
            FreshCurSelectItem(null, Singleton<PackageModel>.Instance.drawTabSelect);
        });
    }
    public override void FreshItemView(List<CacheItem> curSelect, Action onAllFinished = null)
    {     
        // Sorted with DrawSortOrder first, so the default pick is the top of that order. An empty
        // list leaves the previous selection untouched.
        curSelect.Sort(GameTools.DrawSortOrder);
        if (curSelect != null && curSelect.Count > 0)
            Singleton<PackageModel>.Instance.drawTabSelect = curSelect[0];
        // FixUtil splits the items with 8 as the column count, and each inner array is then
        // treated as one grid row.
        CacheItem[][] itemColums = com.lorlatra.battlemodule.FixUtil.SpliteToArrays_CertainCols(curSelect.ToArray(), 8);
        ArrayList[] datas = null;
        if (itemColums != null)
        {
            datas = new ArrayList[itemColums.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                datas[i] = new ArrayList();
                for (int j = 0; j < itemColums[i].Length; j++)
                {
                    // Each cell's data is an object array holding its CacheItem, handed to the
                    // spawned cell.
                    datas[i].Add(new System.Object[] { itemColums[i][j] });
                }
            }
        }
        string dragItemPre = DragItem.prePath + "/" + DragItem.daojuItem_row;
        // The row prefab is shared by all the bag tabs, while the cell prefab, tuzhiItem here, is
        // specific to this tab.
        string dragItem = DragItem.prePath + "/" + DragItem.tuzhiItem;
        // Runs on GameMain's coroutine runner, so the grid fills over several frames and
        // onAllFinished is the point at which it is complete.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDrag2dArrayItems(basePanel.grid[0], dragItemPre, datas, dragItem, 1, OnRowSpawn, onAllFinished));
    }
    public override void FreshCurSelectItem(CacheItem old,CacheItem curSelect)
    {
        base.FreshCurSelectItem(old, curSelect);
        // Shows either the detail block or the empty placeholder, depending on whether anything is
        // selected.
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
            // Turns the literal backslash-n sequences in the config text into real line breaks.
            curSelecItemDescLabel.text = vo.desc.Replace("\\n","\n");
            curSelecItemPriceLabel.text = GameTools.GetErrCodeText(8138, new string[] { vo.sell_price.ToString() });
            // Get is enabled only for a nonzero use_type, and sell only for a nonzero sell_price.
            getBtn.SetState(vo.use_type == 0? false : true);
            sellBtn.SetState(vo.sell_price == 0 ? false : true);
        }
    }
    public void resp_onSell(object obj)
    {
        // Clearing the selection and then calling FreshView makes the first item of the new sorted
        // list the selection, if the list is not empty.
        Singleton<PackageModel>.Instance.drawTabSelect = null;
        FreshView();
    }
    public void OnResponseUseDrawItem(object obj)
    {
        Singleton<PackageModel>.Instance.drawTabSelect = null;
        FreshView();
    }
}
