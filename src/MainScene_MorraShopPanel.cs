/*
 * Runs the fist (morra) shop panel. GetViewData sends the type 0 store request, both on enable and
 * after a successful purchase. The GET_FIST_STORE reply is parsed by NetworkManager into a new
 * StoreModel of morraScore-priced items from configFistStorePool, which then drives the labels and
 * a grid built by coroutine. A manual refresh uses refresh cards when enough are held; otherwise
 * it compares fist_money with the refresh cost before it confirms a type 1 request.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
/// <summary>
/// 出拳商店
/// </summary>
public class MainScene_MorraShopPanel : BaseShopPanel
{
    public override void OnEnable()
    {
        // Sends the first store request. The view is drawn only when the reply reaches
        // OnGetNewShopResponse.
        GetViewData();
    }
    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener((int)ProtoIndexs.GET_FIST_STORE, OnGetNewShopResponse);
        GameMain.Instance.evt.AddListener((int)ProtoIndexs.BUY_FIST_STORE, OnBuyItemResponse);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener((int)ProtoIndexs.GET_FIST_STORE, OnGetNewShopResponse);
        GameMain.Instance.evt.RemoveListener((int)ProtoIndexs.BUY_FIST_STORE, OnBuyItemResponse);
    }

    public override void ManualFreshQuest()
    {

        int fresh_name6_NeedNum = 0;
        CfgConstVo configConstVo = StaticDataPool.configConstPool.GetCfgConstVo(ConfConstId.BLACKMARKET_REFRESH_CARD_ID);
        CacheItem item = Singleton<PackageModel>.Instance.GetItemByItemId(configConstVo.value);
        fresh_name6_NeedNum = item == null ? 0 : item.num;
        CfgConstVo configConstVo2 = StaticDataPool.configConstPool.GetCfgConstVo(ConfConstId.BLACKMARKET_REFRESH_CARD_NUM);
        // Missing cards count as 0. Reaching the configured card number shows the card-use prompt
        // with the count held.
        if (fresh_name6_NeedNum >= configConstVo2.value)
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText((int)TextForMatType.MorraUseRefreshCard, fresh_name6_NeedNum.ToString()), BlackFresh);
        }
        else
        {
            // When fist_money is below curStoreModel.cost, a tip is shown and nothing is sent.
            if (Singleton<DataPool>.Instance.roleInfo.fist_money < curStoreModel.cost)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)TextForMatType.NorNoEnoughFrestMorrScore));
            }
            else
            {
                Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText((int)TextForMatType.FrestMorrScore, curStoreModel.cost.ToString()), BlackFresh);
            }
        }
    }
    void BlackFresh(object obj)
    {
        GetFistStorePacket packet = new GetFistStorePacket();
        packet.data.type = 1;
        GameMain.Instance.Send(packet);
    }
    /// <summary>
    /// Shared by OnEnable and OnBuyItemResponse, so the initial load and the reload after a
    /// purchase use the same type 0 request.
    /// </summary>
    private void GetViewData()
    {
        GetFistStorePacket packet = new GetFistStorePacket();
        packet.data.type = 0;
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
        cost.text = GameTools.GetErrCodeText((int)TextForMatType.RefreshCostMorrScore, curStoreModel.cost.ToString());
        // Groups the items with FixUtil (argument 2) and wraps each one as a one-element object
        // array, one ArrayList per group.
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
        string big2dPath = DragItem.prePath + "/" + DragItem.morraStoreItem_shu;
        string little2dPath = DragItem.prePath + "/" + DragItem.morraStoreItem;
        GameMain.Instance.StartCoroutine(GameTools.SpawnDrag2dArrayItems(grid, big2dPath, setss, little2dPath, 1.0f, null, null));

    }

    public override void OnBuyItemResponse(object obj)
    {
        BuyFistStoreResponse response = UnitySingleton<NetworkManager>.Instance.Parse<BuyFistStoreResponse>(obj);
        // Only RELAX_SUCCESS shows the tip and reloads the stock. Any other result leaves the
        // panel unchanged, with no message.
        if (response.result == RelaxResult.RELAX_SUCCESS)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)TextForMatType.BuySuccess2));
            GetViewData();
        }
    }

    public override void OnGetNewShopResponse(object obj)
    {
        GetFistStoreResponse response = UnitySingleton<NetworkManager>.Instance.Parse<GetFistStoreResponse>(obj);
        curStoreModel = new StoreModel();
        curStoreModel.cost = Formula.MorraStroeFreshConsume(response.refreshNum);
        curStoreModel.leftFreshNum = response.leftSeconds;
        curStoreModel.refreshNum = response.refreshNum;
        curStoreModel.items = new List<StoreVo>();
        // Each item is priced in morraScore. Price and per-purchase number come from the
        // configFistStorePool row for the server id, and the item details come from its item_id.
        foreach (StoreItem item in response.item)
        {
            StoreVo info = new StoreVo();
            info.type = ShopType.MorraStore;
            info.id = item.id;
            CfgFistStoreVo configMorraStoreVo = StaticDataPool.configFistStorePool.GetDataByID(info.id);
            info.itemVo = StaticDataPool.configItemPool.GetConfigItemVo(configMorraStoreVo.item_id);
            info.moneyType = MoneyType.morraScore;
            info.index = item.pos;
            info.price = configMorraStoreVo.cost;
            info.perNum = configMorraStoreVo.per_num;
            info.leftNum = item.leftNum;
            curStoreModel.items.Add(info);
        }

        // The span from midnight to the hour in leftFreshNum is what gets shown, so 12 prints as
        // 12:00:00. The hour must be 0 to 23.
        System.DateTime refreshTime = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, (int)curStoreModel.leftFreshNum, 0, 0);

        System.DateTime serverTime = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 0, 0);
        refreshTimeTxt.text = GameTools.GetErrCodeText((int)TextForMatType.RefreshTime, (refreshTime - serverTime).ToString());
        num.text = GameTools.GetErrCodeText((int)TextForMatType.InfinityNum);
        FreshBlackShopView();
    }
}
