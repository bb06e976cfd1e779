/*
 * Runs the tower shop panel. Type 0 store requests are sent on enable and after each purchase
 * reply. The INTER_GET_TOWER_STORE reply is deserialized into a new StoreModel whose items come
 * from the tower store config, and this model drives the cost, count and refresh-time labels and
 * the item grid. A manual refresh always leads to a confirmation prompt: one that mentions refresh
 * cards when enough are held, and one that shows the diamond cost otherwise.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using System.IO;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using UnityEngine;
/// <summary>
/// 商店
/// </summary>
public class MainScene_TowerShopPanel : BaseShopPanel{

    public override void OnEnable()
    {
        GetTowerStorePacket packet = new GetTowerStorePacket();
        // Type 0 fetches the current stock without a refresh.
        packet.data.type = 0;

        GameMain.Instance.Send(packet);
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener((int)ProtoIndexs.INTER_GET_TOWER_STORE, OnGetNewShopResponse);
        GameMain.Instance.evt.AddListener((int)ProtoIndexs.INTER_BUY_TOWER_STORE, OnBuyItemResponse);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener((int)ProtoIndexs.INTER_GET_TOWER_STORE, OnGetNewShopResponse);
        GameMain.Instance.evt.RemoveListener((int)ProtoIndexs.INTER_BUY_TOWER_STORE, OnBuyItemResponse);
    }
	
	
	public override void ManualFreshQuest()
	{
        int fresh_name6_NeedNum = 0;
        CfgConstVo configConstVo = StaticDataPool.configConstPool.GetCfgConstVo(ConfConstId.BLACKMARKET_REFRESH_CARD_ID);
        CacheItem item = Singleton<PackageModel>.Instance.GetItemByItemId(configConstVo.value);
        fresh_name6_NeedNum = item == null ? 0 : item.num;
        CfgConstVo configConstVo2 = StaticDataPool.configConstPool.GetCfgConstVo(ConfConstId.BLACKMARKET_REFRESH_CARD_NUM);
        // Missing cards count as 0. Unlike the black market and metal shops, neither branch checks
        // a currency balance before the confirmation.
        if (fresh_name6_NeedNum >= configConstVo2.value)
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText((int)TextForMatType.DecompositionItemNotEnough, fresh_name6_NeedNum.ToString()), TowerFresh);
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText((int)TextForMatType.RefreshShopConfirmZuanshi, curStoreModel.cost.ToString()), TowerFresh);

        }
	}
    /// <summary>
    /// Callback for both confirmations. Type 1 requests a refresh.
    /// </summary>
    void TowerFresh(object obj)
    {
        GetTowerStorePacket packet = new GetTowerStorePacket();
        packet.data.type = 1;
        GameMain.Instance.Send(packet);
    }
    UIGrid grid
    {
        get
        {
            return basePanel.grid[0];
        }
    }
    public override void FreshBlackShopView()
    {
        cost.text = GameTools.GetErrCodeText((int)TextForMatType.RefreshCostDiammond, curStoreModel.cost.ToString());

        // FixUtil splits the items (argument 2), and each StoreVo is wrapped in a one-element
        // object array, one ArrayList per group, for SpawnDrag2dArrayItems.
        List<List<StoreVo>> itemss = FixUtil.SpliteToArrays_CertianRows(curStoreModel.items.ToArray(), 2);
        ArrayList[] setss = new ArrayList[itemss.Count];
        for (int m = 0; m < setss.Length; m++)
        {
            setss[m] = new ArrayList();
            for (int n = 0; n < itemss[m].Count; n++)
            {
                setss[m].Add(new object[] { itemss[m][n] });
            }
        }
        string big2dPath = DragItem.prePath + "/" + DragItem.towerStoreItem_shu;
        string little2dPath = DragItem.prePath + "/" + DragItem.towerStoreItem;
        GameMain.Instance.StartCoroutine(GameTools.SpawnDrag2dArrayItems(grid, big2dPath, setss, little2dPath, 1.0f, null, null));
    }

    public override void OnGetNewShopResponse(object obj)
    {
        byte[] buffer = (byte[])obj;
        Stream ms = new MemoryStream(buffer);
        GetArenaStoreResponse response = Serializer.Deserialize<GetArenaStoreResponse>(ms);
        curStoreModel = new StoreModel();
        // The refresh cost is computed from the reported refresh count.
        curStoreModel.cost = Formula.TowerStoreFreshConsume(response.refreshNum);
        curStoreModel.leftFreshNum = response.leftSeconds;
        curStoreModel.refreshNum = response.refreshNum;
        curStoreModel.items = new List<StoreVo>();
        // Each server entry gives id, position and left count. Price and per-purchase number come
        // from the tower config row for that id, and the item details come from its item_id.
        foreach (StoreItem item in response.item)
        {
            StoreVo info = new StoreVo();
            info.type = ShopType.TowerStore;
            info.id = item.id;
            CfgTowerStoreVo configTowerVo = StaticDataPool.cfgTowerStoreVoDataPool.GetConfigTowerVo(info.id);
            info.itemVo = StaticDataPool.configItemPool.GetConfigItemVo(configTowerVo.item_id);
            info.index = item.pos;
            info.price = configTowerVo.cost;
            info.perNum = configTowerVo.per_num;
            info.leftNum = item.leftNum;
            curStoreModel.items.Add(info);
        }


        // The refresh label shows midnight to the hour in leftFreshNum, so 18 prints as 18:00:00.
        // DateTime allows only 0 to 23.
        DateTime refreshTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)curStoreModel.leftFreshNum, 0, 0);
        DateTime serverTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
        num.text = GameTools.GetErrCodeText((int)TextForMatType.InfinityNum);
        refreshTimeTxt.text = GameTools.GetErrCodeText((int)TextForMatType.RefreshTime, (refreshTime - serverTime).ToString());
        FreshBlackShopView();
    }

    public override void OnBuyItemResponse(object obj)
    {
        // The tip is shown without reading the reply. The type 0 request that follows reloads the
        // stock.
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)TextForMatType.BuySuccess));
        GetTowerStorePacket packet = new GetTowerStorePacket();
        packet.data.type = 0;

        GameMain.Instance.Send(packet);

    }
}
