/*
 * Shows the guild store and lets the player refresh it and buy from it. Opening the panel sends a
 * store request with type 0. The store response rebuilds curStoreModel from the server items and
 * the guild store config, writes the refresh-time text and redraws the grid. A manual refresh
 * first asks for confirmation, then sends the same request with type 1. A successful purchase
 * shows a tip and requests the store again, so the view always comes from a fresh server snapshot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using com.torlebex.xxjn.proto.Enums;
using UnityEngine;


public class MainScene_GuildShopPanel : BaseShopPanel {
    public override void OnEnable()
    {

        GetViewData();
    }
    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener((uint)ServerEvent.GetUnionStoreResponse, OnGetNewShopResponse);
        GameMain.Instance.evt.AddListener((uint)ServerEvent.BuyUnionStoreResponse, OnBuyItemResponse);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener((uint)ServerEvent.GetUnionStoreResponse, OnGetNewShopResponse);
        GameMain.Instance.evt.RemoveListener((uint)ServerEvent.BuyUnionStoreResponse, OnBuyItemResponse);
    }
    /// <summary>
    /// There are two confirm paths. If the bag holds at least the client-constant-15 count of the
    /// item whose id is client constant 64, confirming refreshes with no guild-money check.
    /// Otherwise the refresh needs union_money of at least curStoreModel.cost. If money is short,
    /// only a tip appears. When the item is missing, count stays 0 and the money path applies.
    /// </summary>
    public override void ManualFreshQuest()
    {
        int count = 0;
        CacheItem item = Singleton<PackageModel>.Instance.GetItemByItemId(GameTools.GetConstForClientValue(64));
        if (item != null) count = item.num;
        if (count >= GameTools.GetConstForClientValue(15))
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(3074, new string[] { count.ToString() }), BlackFresh);
            return;
        }
        if (Singleton<DataPool>.Instance.roleInfo.union_money < curStoreModel.cost)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3128));
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(3129, new string[] { curStoreModel.cost.ToString() }), BlackFresh);
        }

    }
    /// <summary>
    /// Callback for both confirm panels; it differs from GetViewData only in data.type, 1 here
    /// versus 0 there.
    /// </summary>
    private void BlackFresh(object obj)
    {
        GetGuildStorePacket packet = new GetGuildStorePacket();
        packet.data.type = 1;
        GameMain.Instance.Send(packet);
    }

    private void GetViewData()
	{
        GetGuildStorePacket packet = new GetGuildStorePacket();
        packet.data.type = 0;
        GameMain.Instance.Send(packet);
        
    }

    /// <summary>
    /// The layout always uses the first grid of the base panel.
    /// </summary>
    UIGrid grid { get { return basePanel.grid[0]; } }

    public override void FreshBlackShopView()
	{
        cost.text = GameTools.GetErrCodeText(3130, new string[] { curStoreModel.cost.ToString() });
        // The helper groups the items with argument 2. Each item is then wrapped in a one-element
        // object array, so each group becomes an ArrayList for the spawn coroutine.
        List<List<StoreVo>> eveRowList = com.lorlatra.battlemodule.FixUtil.SpliteToArrays_CertianRows<StoreVo>(curStoreModel.items.ToArray(), 2);
        ArrayList[] array = new ArrayList[eveRowList.Count];
        for (int l = 0; l < array.Length; l++)
        {
            array[l] = new ArrayList();
            for (int m = 0; m < eveRowList[l].Count; m++)
            {
                array[l].Add(new object[] { eveRowList[l][m] });
            }
        }
        string path_shu = UI.DragItem.prePath + "/" + UI.DragItem.guildStoreItem_shu;
        string path = UI.DragItem.prePath + "/" + UI.DragItem.guildStoreItem;
        // The coroutine runs on GameMain.Instance rather than on this panel. It takes the _shu
        // prefab path in one argument and the plain item path in another.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDrag2dArrayItems(grid, path_shu, array, path, 1f, null, null));
    }
    public override void OnBuyItemResponse(object obj)
	{
        BuyUnionStoreResponse packet = UnitySingleton<NetworkManager>.Instance.Parse<BuyUnionStoreResponse>(obj);
        // Any other result is ignored: no tip appears and the store is not requested again.
        if(packet.result == UnionResult.UNION_SUCCESS)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3073));
            GetViewData();
        }
    }
    
    public override void OnGetNewShopResponse(object obj)
	{
        GetUnionStoreResponse packet = UnitySingleton<NetworkManager>.Instance.Parse<GetUnionStoreResponse>(obj);
        // The model is replaced on every response, so the refresh cost and item list read by
        // ManualFreshQuest and FreshBlackShopView always match the latest packet. The cost comes
        // from refreshNum through Formula.
        curStoreModel = new StoreModel();
        curStoreModel.cost = Formula.GuildStoreFreshConsume(packet.refreshNum);
        // leftSeconds is stored as-is and later used as an hour of the day, not as seconds.
        curStoreModel.leftFreshNum = packet.leftSeconds;
        curStoreModel.refreshNum = packet.refreshNum;
        curStoreModel.items = new List<StoreVo>();
        foreach (StoreItem item in packet.item)
        {
            StoreVo one = new StoreVo();
            one.type = ShopType.GuildStore;
            one.id = item.id;
            Cfg_Guild_Store cfg = StaticDataPool.configGuildStore.GetDataByID(one.id);
            one.itemVo = StaticDataPool.configItemPool.GetConfigItemVo((int) cfg.item_id);
            one.moneyType = MoneyType.guildScore;
            one.index = item.pos;
            one.price = (int) cfg.cost;
            one.perNum = (int) cfg.per_num;
            one.leftNum = item.leftNum;
            one.unLockLevel = (int) cfg.unLockLevel;
            one.guildLevel = packet.union_level;
            curStoreModel.items.Add(one);
        }
        // leftFreshNum becomes the hour of a date today. It must be 0–23 or the DateTime
        // constructor throws. Example: 20 gives today 20:00, minus midnight, which prints as the
        // TimeSpan 20:00:00 in text 3131.
        var nextFreshTime = new DateTime(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day, (int) curStoreModel.leftFreshNum, 0, 0);
        var nowTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
        refreshTimeTxt.text = GameTools.GetErrCodeText(3131, new string[] { (nextFreshTime-nowTime).ToString()});
        num.text = GameTools.GetErrCodeText(3133);
        FreshBlackShopView();
    }
}
