/*
 * Builds a sell-all panel for a configured list of item ids. Start gathers the matching stacks
 * from the item tab, totals their sale value, spawns one grid entry per stack and then wires the
 * two buttons. The sell button sends every gathered stack in one SellItemPacket. The panel listens
 * for message 2031 only while it is enabled, and a success reply shows the gold earned and closes
 * the panel. itemsCache is filled once in Start, and both the grid and the packet read from it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using com.torlebex.xxjn.proto;

public class ChushouItemPanel : MonoBehaviour
{

    [Header("对应item的id")]
    public List<int> itemsId;

    public GameObject allSellBtn;
    public GameObject canelBtn;
    public UIGrid grid;
    public UILabel labAllGold;

    int goldAllNum = 0;
    private List<CacheItem> itemsCache = new List<CacheItem>();

    void Start()
    {
        InitView();
        InitBtns();
    }

    void Update()
    {

    }

    void OnEnable()
    {
        GameMain.Instance.evt.AddListener(2031, ResponseSellDaoJuItem);
    }

    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(2031, ResponseSellDaoJuItem);
    }

    void InitView()
    {
        addItems();
        labAllGold.text = goldAllNum.ToString();
    }

    void InitBtns()
    {
        UIEventListener.Get(allSellBtn).onClick = BtnOnClick;
        UIEventListener.Get(canelBtn).onClick = BtnOnClick;
    }

    void BtnOnClick(GameObject go)
    {
        // Dispatches on the clicked GameObject's name rather than on the field it came from, so
        // the scene objects must be named exactly as the case labels.
        switch (go.name)
        {
            case "allSellBtn":
                SendSellDaoJuItem();
                break;
            case "cancelBtn":
                DestryThisPanel();
                break;

        }
    }

    void addItems()
    {
        List<CacheItem> needSellItems = Singleton<PackageModel>.Instance.groupByTablType(BagTabType.item);

        for (int i = 0; i < itemsId.Count; i++)
        {
            // Scans from the end and stops at the first hit, so for each id only one stack is
            // taken: the last one with that itemId. For example, a stack of 5 selling at 20 adds
            // 100 to goldAllNum.
            for (int j = needSellItems.Count - 1; j >= 0; j--)
            {
                if (needSellItems[j].itemId == itemsId[i])
                {
                    itemsCache.Add(needSellItems[j]);
                    goldAllNum += needSellItems[j].num * needSellItems[j].sellPrice;
                    break;
                }
            }
        }
        // With nothing to sell, the panel closes itself before any grid entries are spawned.
        if (itemsCache.Count <= 0)
        {
            DestryThisPanel();
            return;
        }
        ArrayList items = new ArrayList();
        for (int i = 0; i < itemsCache.Count; i++)
        {
            items.Add(new object[] { itemsCache[i] });
        }
        string prefabPath = UI.DragItem.prePath + "/" + UI.DragItem.daojuItem;
        // Runs the spawn coroutine on GameMain rather than on this panel; each entry is wrapped in
        // a one-element object array.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, items, prefabPath, 1f, null, null, true));
    }

    void DestryThisPanel()
    {
        GameTools.ClosePanelID(PANEL_ID.MainScene_SellAllDaoJuItems);
    }

    void SendSellDaoJuItem()
    {
        SellItemPacket packet = new SellItemPacket();

        for (int i = 0; i < itemsCache.Count; i++)
        {
            SellItemUnit sellitem = new com.torlebex.xxjn.proto.SellItemUnit();
            sellitem.id = itemsCache[i].id;
            // Each stack is sold whole, using the count cached when the panel opened.
            sellitem.num = itemsCache[i].num;
            packet.data.item.Add(sellitem);
            
        }
        GameMain.Instance.Send(packet);
    }

    private void ResponseSellDaoJuItem(object arg)
    {
        byte[] data = (byte[])arg;
        System.IO.Stream sm = new System.IO.MemoryStream(data);
        SellItemResponse resp = ProtoBuf.Serializer.Deserialize<SellItemResponse>(sm);
        // Non-success replies are ignored and the panel stays open.
        if (resp.result == com.torlebex.xxjn.proto.BagResult.BAG_SUCCESS)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3055,resp.gold.ToString()), 0f, false);
            DestryThisPanel();
        }
    }
}
