/*
 * Runs the arena shop panel over the network. Enabling it sends a store request of type 0. The
 * INTER_GET_ARENA_STORE reply is rebuilt into a new StoreModel, which then fills the labels and
 * the item grid. A confirmed manual refresh sends type 1, and a purchase reply requests the stock
 * again, so every change to what is shown comes through OnGetNewShopResponse.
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
public class MainScene_AreanShopPanel : BaseShopPanel  {
    public override void OnEnable()
    {
        // Type 0 only asks for the current stock. The reply is handled by OnGetNewShopResponse.
        GetArenaStorePacket packet = new GetArenaStorePacket();
        packet.data.type = 0;
        GameMain.Instance.Send(packet);
    }

    protected override void OnAddListener()
    {
        // The keys and handlers here must match the ones removed in OnRemoveListener, so that the
        // panel stops reacting to replies once its listeners are taken down.
        GameMain.Instance.evt.AddListener((int)ProtoIndexs.INTER_GET_ARENA_STORE, OnGetNewShopResponse);
        GameMain.Instance.evt.AddListener((int)ProtoIndexs.INTER_BUY_ARENA_STORE, OnBuyItemResponse);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener((int)ProtoIndexs.INTER_GET_ARENA_STORE, OnGetNewShopResponse);
        GameMain.Instance.evt.RemoveListener((int)ProtoIndexs.INTER_BUY_ARENA_STORE, OnBuyItemResponse);
    }
	
	
	public override void ManualFreshQuest()
	{
        int fresh_name6_NeedNum = 0;
        // Counts the refresh cards held. The card's item id comes from the const config, and a
        // missing bag entry counts as 0. If the count reaches the configured card number, the
        // prompt shows the card count; otherwise it shows curStoreModel.cost from the last store
        // reply.
        CfgConstVo configConstVo = StaticDataPool.configConstPool.GetCfgConstVo(ConfConstId.BLACKMARKET_REFRESH_CARD_ID);
        CacheItem item = Singleton<PackageModel>.Instance.GetItemByItemId(configConstVo.value);
        fresh_name6_NeedNum = item == null ? 0 : item.num;
        CfgConstVo configConstVo2 = StaticDataPool.configConstPool.GetCfgConstVo(ConfConstId.BLACKMARKET_REFRESH_CARD_NUM);
        if (fresh_name6_NeedNum >= configConstVo2.value)
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText((int)TextForMatType.DecompositionItemNotEnough, fresh_name6_NeedNum.ToString()), ArenaFresh);
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText((int)TextForMatType.RefreshShopMedalConfirm, curStoreModel.cost.ToString()), ArenaFresh);
        }
	}
    /// <summary>
    /// Callback for both confirmation branches. The argument is not read, and type 1 asks the
    /// server to refresh the stock.
    /// </summary>
    void ArenaFresh(object obj)
    {
        GetArenaStorePacket packet = new GetArenaStorePacket();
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
        cost.text = GameTools.GetErrCodeText((int)TextForMatType.RefreshCostMedical, curStoreModel.cost.ToString());
        // Splits the items with FixUtil (argument 2) and wraps each StoreVo in its own one-element
        // object array. This gives one ArrayList per group, which is the shape passed to
        // SpawnDrag2dArrayItems.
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
        string big2dPath = DragItem.prePath + "/" + DragItem.arenaStoreItem_shu;
        string little2dPath = DragItem.prePath + "/" + DragItem.arenaStoreItem;
        // The coroutine runs on GameMain's MonoBehaviour, not on this panel, and is given the big
        // and little cell prefab paths built above.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDrag2dArrayItems(grid, big2dPath, setss, little2dPath, 1.0f, null, null));
    }

    public override void OnGetNewShopResponse(object obj)
    {
        byte[] buffer = (byte[])obj;
        Stream ms = new MemoryStream(buffer);
        GetArenaStoreResponse response = Serializer.Deserialize<GetArenaStoreResponse>(ms);
        curStoreModel = new StoreModel();
        curStoreModel.cost = Formula.ArenaStoreFreshConsume(response.refreshNum);
        curStoreModel.leftFreshNum = response.leftSeconds;

        curStoreModel.refreshNum = response.refreshNum;
        curStoreModel.items = new List<StoreVo>();
        // Id, slot position and remaining count come from the server. Price and per-purchase
        // number come from the arena store config row for that id, and item details come from the
        // item config row that the row names.
        foreach (StoreItem item in response.item)
        {
            StoreVo info = new StoreVo();
            info.type = ShopType.AreanStore;
            info.id = item.id;
            CfgArenaStoreVo configBlackMarketVo = StaticDataPool.arenaStoreVoDataPool.GetConfigArenaVo(info.id);
            info.itemVo = StaticDataPool.configItemPool.GetConfigItemVo(configBlackMarketVo.item_id);
            info.index = item.pos;
            info.price = configBlackMarketVo.cost;
            info.perNum = configBlackMarketVo.per_num;
            info.leftNum = item.leftNum;
            curStoreModel.items.Add(info);
        }

        // The label shows the span from today's midnight to the hour in leftFreshNum, so 6 prints
        // as 06:00:00. DateTime accepts only hours 0 to 23.
        DateTime refreshTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)curStoreModel.leftFreshNum, 0, 0);
        DateTime serverTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
        refreshTimeTxt.text = GameTools.GetErrCodeText((int)TextForMatType.RefreshTime, (refreshTime - serverTime).ToString());
        num.text = GameTools.GetErrCodeText((int)TextForMatType.InfinityNum);
        FreshBlackShopView();
    }

    public override void OnBuyItemResponse(object obj)
    {
        // No result field is read. After the tip, the stock is requested again so that the left
        // counts are refreshed.
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)TextForMatType.BuySuccess));
        GetArenaStorePacket packet = new GetArenaStorePacket();
        packet.data.type = 0;
        GameMain.Instance.Send(packet);
    }
}
