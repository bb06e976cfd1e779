/*
 * Shows the fragment bag tab with the same list, selection and detail flow as the other bag tabs,
 * plus a check for whether the selection can be composed. The required count comes from the "num"
 * field of the item's config JSON. When the owned count reaches it, the compose button replaces
 * the source button and the tab sprite changes. Compose and sell open their own panels. The source
 * button opens OriginPanel for the selected item. A use response only rebuilds the list, while a
 * sell response first clears the selection.
 */
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using DebugUtil;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class MainScene_FrgmentPanel : BaeTab_ItemModelPanel
{
    public SetButtonAtate hechengBtn
    {
        get { return basePanel.btns[0].GetComponent<SetButtonAtate>(); }
    }
    public SetButtonAtate sellBtn
    {
        get { return basePanel.btns[1].GetComponent<SetButtonAtate>(); }
    }
    /// <summary>
    /// Kept as a plain GameObject because it is only shown, hidden and clicked, never given an
    /// enabled state.
    /// </summary>
    public GameObject laiyuanBtn
    {
        get { return basePanel.btns[2]; }
    }
    public override void InitWidget()
    {
        base.InitWidget();
        UIEventListener.Get(hechengBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(sellBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(laiyuanBtn).onClick += BtnClick;
    }	
    public override void OnEnable()
    {
        FreshView();
    }
    public override void OnDisable()
    {
        // Clears this tab's selection when the panel is hidden.
        Singleton<PackageModel>.Instance.fragmentSelect = null;
    }
    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener((int)ServiceID.useItem, resp_onUse);
        GameMain.Instance.evt.AddListener((int)ServiceID.sellItem, resp_onSell);
        Singleton<PackageModel>.Instance.fragmentSelectChangeSignal += FreshCurSelectItem;
    }
    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener((int)ServiceID.useItem, resp_onUse);
        GameMain.Instance.evt.RemoveListener((int)ServiceID.sellItem, resp_onSell);
        Singleton<PackageModel>.Instance.fragmentSelectChangeSignal -= FreshCurSelectItem;
    }
    public override void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "hechengB":
                GameTools.OpenPanelID(PANEL_ID.MainScene_HeChengConfirmPanel);
                break;
            case "chushouB":
                GameTools.OpenPanelID(PANEL_ID.MainScene_SellItemPanel);
                break;
            case "laiyuanB":
                // Gives OriginPanel the selected fragment's itemId before Show, so this case needs
                // a current fragment selection.
                OriginPanel panel = sceneObj.panels[PANEL_ID.OriginPanel] as OriginPanel;
                panel.itemId = Singleton<PackageModel>.Instance.fragmentSelect.itemId;
                panel.Show();
                break;
        }
    }
    public override void FreshView()
    {
        FreshItemView(Singleton<PackageModel>.Instance.groupByTablType(BagTabType.fragment), () =>
        {
            // Runs once the grid has finished spawning, with null as the previous selection.
            FreshCurSelectItem(null, Singleton<PackageModel>.Instance.fragmentSelect);
        });

    }
    public override void FreshItemView(List<CacheItem> curSelectItem, Action onAllFinished = null)
    {
        // The list is sorted before the first element becomes the selection, so the default pick
        // is the top of the sorted order. If the list is empty, the selection is cleared.
        curSelectItem.Sort(GameTools.FrgmentSortOrder);
        if (curSelectItem.Count > 0)
            Singleton<PackageModel>.Instance.fragmentSelect = curSelectItem[0];
        else
            Singleton<PackageModel>.Instance.fragmentSelect = null;
        // Splits the items with 8 as the column count; each inner array becomes one spawned row.
        CacheItem[][] itemColums = FixUtil.SpliteToArrays_CertainCols(curSelectItem.ToArray(), 8);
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
        // The buJianItem cell prefab is what sets this grid apart from the other tabs.
        string dragItem = DragItem.prePath + "/" + DragItem.buJianItem;
        GameMain.Instance.StartCoroutine(GameTools.SpawnDrag2dArrayItems(basePanel.grid[0], dragItemPre, datas, dragItem, 1, OnRowSpawn, onAllFinished));
    }
    public override void FreshCurSelectItem(CacheItem old,CacheItem curSelect)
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
            curSelecItemDescLabel.text = vo.desc;
            curSelecItemPriceLabel.text = GameTools.GetErrCodeText(8138, new string[] { vo.sell_price.ToString() });

            // The config JSON field "num" is the count needed to compose. For example, with num 10
            // and 7 owned, the source button shows and the sprite is "suipian"; with 10 owned, the
            // compose button shows and the sprite is "suipianhecheng".
            ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(curSelect.itemId);
            SimpleJSON.JSONNode json = itemVo.Value2Json;
            int hecheng = json["num"].AsInt;
            if (curSelect.num >= hecheng)
            {
                laiyuanBtn.SetActive(false);
                hechengBtn.gameObject.SetActive(true);
            }
            else
            {
                laiyuanBtn.SetActive(true);
                hechengBtn.gameObject.SetActive(false);
            }
            // Selling is enabled only when the configured sell_price is nonzero.
            sellBtn.SetState(vo.sell_price == 0 ? false : true);
            // Uses the same threshold as the button swap above, so the sprite always matches which
            // button is visible.
            if (curSelect.num >= hecheng)
            {
                basePanel.normal_sprite[0].spriteName = "suipianhecheng";
            }
            else
            {
                basePanel.normal_sprite[0].spriteName = "suipian";
            }

        }
    }
    public void resp_onUse(object obj)
    {
        // The selection is not cleared here, but FreshItemView still reselects the first sorted
        // fragment whenever the list is not empty.
        FreshView();
    }
    public void resp_onSell(object obj)
    {
        Singleton<PackageModel>.Instance.fragmentSelect = null;
        FreshView();
    }
}
