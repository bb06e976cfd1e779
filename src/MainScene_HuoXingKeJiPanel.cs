/*
 * Runs the metal-currency shop panel. A type 0 request is sent on enable and after each purchase.
 * The INTER_GET_MARS_STORE reply is parsed by NetworkManager into a new StoreModel. Its items,
 * priced in MoneyType.gaodaMetal, are looked up in configGaoDaStorePool and laid out through a
 * coroutine. A manual refresh uses refresh cards when enough are held; otherwise it checks the
 * role's gundamMetal against the refresh cost before it confirms a type 1 request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using UnityEngine;
/// <summary>
/// 商店
/// </summary>
public class MainScene_HuoXingKeJiPanel : BaseShopPanel{
    public override void OnEnable()
    {
        GetGundamMetalStorePacket packet = new GetGundamMetalStorePacket();
        packet.data.type = 0;
        GameMain.Instance.Send(packet);
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener((int)ProtoIndexs.INTER_GET_MARS_STORE, OnGetNewShopResponse);
        GameMain.Instance.evt.AddListener((int)ProtoIndexs.INTER_BUY_MARS_STORE, OnBuyItemResponse);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener((int)ProtoIndexs.INTER_GET_MARS_STORE, OnGetNewShopResponse);
        GameMain.Instance.evt.RemoveListener((int)ProtoIndexs.INTER_BUY_MARS_STORE, OnBuyItemResponse);
    }

	
	public override void ManualFreshQuest()
	{
        // Logs the current metal and the refresh cost. It reads curStoreModel, so a store reply
        // must have arrived first.
        Debug.Log(GameTools.GetErrCodeText((int)TextForMatType.GaodaMetalNumPrice, Singleton<DataPool>.Instance.roleInfo.gundamMetal.ToString(), curStoreModel.cost.ToString()));

        int fresh_name6_NeedNum = 0;
        CfgConstVo configConstVo = StaticDataPool.configConstPool.GetCfgConstVo(ConfConstId.BLACKMARKET_REFRESH_CARD_ID);
        CacheItem item = Singleton<PackageModel>.Instance.GetItemByItemId(configConstVo.value);
        fresh_name6_NeedNum = item == null ? 0 : item.num;
        CfgConstVo configConstVo2 = StaticDataPool.configConstPool.GetCfgConstVo(ConfConstId.BLACKMARKET_REFRESH_CARD_NUM);
        // The card count is 0 when the bag has no entry for the card item. If it reaches the
        // configured number, the prompt shows the card count.
        if (fresh_name6_NeedNum >= configConstVo2.value)
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText((int)TextForMatType.DecompositionItemNotEnough, fresh_name6_NeedNum.ToString()), BlackFresh);
        }
        else
        {
            // When metal is below the cost, only a tip is shown and no confirmation is offered, so
            // nothing is sent.
            if (Singleton<DataPool>.Instance.roleInfo.gundamMetal < curStoreModel.cost)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)TextForMatType.NotEnoughMetalFresh));
            }
            else
            {
                Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText((int)TextForMatType.RefreshShopMetalConfirm, curStoreModel.cost.ToString()), BlackFresh);
            }
        }
	}
    /// <summary>
    /// Confirmation callback. Type 1 asks the server to refresh the stock, and the argument is not
    /// read.
    /// </summary>
    void BlackFresh(object obj)
    {
        GetGundamMetalStorePacket packet = new GetGundamMetalStorePacket();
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
        cost.text = GameTools.GetErrCodeText((int)TextForMatType.RefreshCostMetal, curStoreModel.cost.ToString());

        // Each StoreVo becomes a one-element object array inside the ArrayList for its group from
        // FixUtil, which is the input SpawnDrag2dArrayItems takes.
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
        string big2dPath = DragItem.prePath + "/" + DragItem.huoxingkejiStoreItem_shu;
        string little2dPath = DragItem.prePath + "/" + DragItem.huoxingkejiStoreItem;
        GameMain.Instance.StartCoroutine(GameTools.SpawnDrag2dArrayItems(grid, big2dPath, setss, little2dPath, 1.0f, null, null));
    }

    public override void OnBuyItemResponse(object obj)
    {
        // After the tip, the stock is fetched again with type 0, and the reply rebuilds the model.
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)TextForMatType.BuySuccess));
        GetGundamMetalStorePacket packet = new GetGundamMetalStorePacket();
        packet.data.type = 0;
        GameMain.Instance.Send(packet);
    }

    public override void OnGetNewShopResponse(object obj)
    {
        // NetworkManager.Parse turns the raw reply into the response. The other shop panels
        // deserialize a MemoryStream themselves.
        GetMarsStoreResponse response = UnitySingleton<NetworkManager>.Instance.Parse<GetMarsStoreResponse>(obj);
        curStoreModel = new StoreModel();
        // The cost comes from Formula.TowerStoreFreshConsume applied to the reported refresh
        // count.
        curStoreModel.cost = Formula.TowerStoreFreshConsume(response.refreshNum);
        curStoreModel.leftFreshNum = response.leftSeconds;
        curStoreModel.refreshNum = response.refreshNum;
        curStoreModel.items = new List<StoreVo>();
        // Every item is marked as gaodaMetal currency. Price and per-purchase number come from the
        // configGaoDaStorePool row for the server id.
        foreach (StoreItem item in response.item)
        {
            StoreVo info = new StoreVo();
            info.type = ShopType.GuanDaStore;
            info.id = item.id;
            CfgMarsStoreVo configBlackMarketVo = StaticDataPool.configGaoDaStorePool.GetDataByID(info.id);
            info.itemVo = StaticDataPool.configItemPool.GetConfigItemVo(configBlackMarketVo.item_id);
            info.moneyType = MoneyType.gaodaMetal;
            info.index = item.pos;
            info.price = configBlackMarketVo.cost;
            info.perNum = configBlackMarketVo.per_num;
            info.leftNum = item.leftNum;
            curStoreModel.items.Add(info);
        }

        // The span from midnight to the hour in leftFreshNum is shown, so 9 prints as 09:00:00.
        // DateTime needs an hour from 0 to 23.
        DateTime refreshTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)curStoreModel.leftFreshNum, 0, 0);
        DateTime serverTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
        refreshTimeTxt.text = GameTools.GetErrCodeText((int)TextForMatType.RefreshTime, (refreshTime - serverTime).ToString());
        num.text = GameTools.GetErrCodeText((int)TextForMatType.InfinityNum);
        FreshBlackShopView();
    }
}
