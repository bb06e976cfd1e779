/*
 * Runs the black market panel, which first needs the activity state before it asks for its stock.
 * Enabling the panel sends GetAllActStatePacket. That reply may set isHalfPrice and then sends a
 * type 0 store request, so every StoreVo built from the INTER_GET_BLACK_MARKET reply carries the
 * half-price flag that is already decided. The store reply also works out each slot's VIP unlock
 * level and the refreshes left from the VIP config. A manual refresh is gated by refresh cards,
 * the VIP refresh allowance and diamonds before a type 1 request is sent.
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
public class MainScene_BlackShopPanel: BaseShopPanel  {
    public override void Init()
    {

    }

    public override void OnEnable()
    {
        // Sends the activity state request first. The store request is sent only from
        // OnResponseGetAllActState, after isHalfPrice has been set.
        GetAllActStatePacket packet = new GetAllActStatePacket();
        GameMain.Instance.Send(packet);
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener((int)ProtoIndexs.GET_ACT_ALL_STATE, OnResponseGetAllActState);
        GameMain.Instance.evt.AddListener((int)ProtoIndexs.INTER_GET_BLACK_MARKET, OnGetNewShopResponse);
        GameMain.Instance.evt.AddListener((int)ProtoIndexs.INTER_BUY_BLACK_MARKET, OnBuyItemResponse);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener((int)ProtoIndexs.GET_ACT_ALL_STATE, OnResponseGetAllActState);
        GameMain.Instance.evt.RemoveListener((int)ProtoIndexs.INTER_GET_BLACK_MARKET, OnGetNewShopResponse);
        GameMain.Instance.evt.RemoveListener((int)ProtoIndexs.INTER_BUY_BLACK_MARKET, OnBuyItemResponse);
    }
	
	
	public override void ManualFreshQuest()
	{
        int fresh_name6_NeedNum = 0;
        CfgConstVo configConstVo = StaticDataPool.configConstPool.GetCfgConstVo(ConfConstId.BLACKMARKET_REFRESH_CARD_ID);
        CacheItem item = Singleton<PackageModel>.Instance.GetItemByItemId(configConstVo.value);
        fresh_name6_NeedNum = item == null ? 0 : item.num;
        CfgConstVo configConstVo2 = StaticDataPool.configConstPool.GetCfgConstVo(ConfConstId.BLACKMARKET_REFRESH_CARD_NUM);
        if(fresh_name6_NeedNum>=configConstVo2.value)
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText((int)TextForMatType.DecompositionItemNotEnough, fresh_name6_NeedNum.ToString()),BlackFresh); 
        }
        else
        {
            // Refreshes left is the VIP level's black_store_refresh_num minus the refreshes
            // already used. For example, 5 − 5 = 0 shows the no-refreshes tip and sends nothing.
            int count = StaticDataPool.configVipPool.GetConfigVipVo(Singleton<DataPool>.Instance.roleInfo.vipLv).black_store_refresh_num - curStoreModel.refreshNum;
            if (count > 0)
            {

                // If the diamonds are short, the confirmation leads to GameTools.buyDiamond
                // instead of BlackFresh.
                if (Singleton<DataPool>.Instance.roleInfo.diamond < curStoreModel.cost)
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetReplaceStriing(GameTools.GetErrCodeText((int)TextForMatType.NotEnoughDiamond), curStoreModel.cost.ToString()), GameTools.buyDiamond);
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText((int)TextForMatType.RefreshShopConfirm,curStoreModel.cost.ToString()), BlackFresh);
                }
            }
            else
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)TextForMatType.BalckShopRefreshNoNum));
            }
        }
	}
    /// <summary>
    /// Reached only by confirming a prompt from ManualFreshQuest. Type 1 requests a refresh, and
    /// the argument is ignored.
    /// </summary>
    void BlackFresh(object obj)
    {
        GetBlackStorePacket packet = new GetBlackStorePacket();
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
        // Repeats the refresh-card check from ManualFreshQuest. When enough cards are held, the
        // cost label shows the card text and label[2] is hidden; otherwise it shows the diamond
        // cost and label[2] is shown again.
        int fresh_name6_NeedNum = 0;
        CfgConstVo configConstVo = StaticDataPool.configConstPool.GetCfgConstVo(ConfConstId.BLACKMARKET_REFRESH_CARD_ID);
        CacheItem item = Singleton<PackageModel>.Instance.GetItemByItemId(configConstVo.value);
        fresh_name6_NeedNum = item == null ? 0 : item.num;
        CfgConstVo configConstVo2 = StaticDataPool.configConstPool.GetCfgConstVo(ConfConstId.BLACKMARKET_REFRESH_CARD_NUM);
        if(fresh_name6_NeedNum>= configConstVo2.value)
        {
            cost.text = LanguageMgr.Get("shiyongshuaxinquan");
            basePanel.label[2].gameObject.SetActive(false);
        }else
        {
            cost.text = GameTools.GetErrCodeText((int)TextForMatType.RefreshCost, curStoreModel.cost.ToString());
            basePanel.label[2].gameObject.SetActive(true);
        }
        List<List<StoreVo>> itemss = FixUtil.SpliteToArrays_CertianRows(curStoreModel.items.ToArray(), 2);
        ArrayList[] setss = new ArrayList[itemss.Count];
        for(int m=0;m< setss.Length;m++)
        {
            setss[m] = new ArrayList();
            for(int n=0;n< itemss[m].Count;n++)
            {
                setss[m].Add(new object[]{ itemss[m][n]});
            }
        }
        string big2dPath = DragItem.prePath + "/" + DragItem.blackStoreItem_shu;
        string little2dPath = DragItem.prePath + "/" + DragItem.blackStoreItem;
        GameMain.Instance.StartCoroutine(GameTools.SpawnDrag2dArrayItems(grid, big2dPath, setss, little2dPath, 1.0f, null, null));
    }

    public override void OnGetNewShopResponse(object obj)
    {
        byte[] buffer = (byte[])obj;
        Stream ms = new MemoryStream(buffer);
        GetBlackStoreResponse response = Serializer.Deserialize<GetBlackStoreResponse>(ms);
        curStoreModel = new StoreModel();
        // The cost is derived from the number of refreshes in the reply, and refreshNum is kept
        // for the allowance check in ManualFreshQuest.
        curStoreModel.cost = Formula.BlackStoreFreshConsume(response.refreshNum);
        curStoreModel.leftFreshNum = response.leftSeconds;
        curStoreModel.refreshNum = response.refreshNum;
        curStoreModel.items = new List<StoreVo>();
        foreach (StoreItem item in response.item)
        {
           
            StoreVo info = new StoreVo();
            info.type = ShopType.BlakcStore;
            info.id = item.id;
            //请求的黑市限定表的id
            CfgJadeStoreVo configBlackMarketVo = StaticDataPool.configBlackMarketPool.GetConfigBlackMarketVo(info.id);
            //道具表的id
            info.itemVo = StaticDataPool.configItemPool.GetConfigItemVo(configBlackMarketVo.item_id);
            //1 逆云币 2 绿宝石
            info.moneyType = configBlackMarketVo.money_type == 1 ? MoneyType.earthCoin : MoneyType.diamond;
            info.index = item.pos;
            info.price = StaticDataPool.configBlackMarketPool.GetConfigBlackMarketVo(info.id).cost;
            info.perNum = configBlackMarketVo.per_num;
            info.leftNum = item.leftNum;
            // Copies the value OnResponseGetAllActState set before it sent this store request.
            info.isHalfPrice = isHalfPrice;
            List<CfgVipVo> list = StaticDataPool.configVipPool.GetList();
            // Takes the first VIP entry, in list order, whose grid count reaches pos + 1. For
            // example, pos 4 needs black_store_grid_num of at least 5. If no entry matches,
            // unLockLevel keeps its default.
            foreach (var vipVo in list)
            {
                // 等级vip和开启黑市格子数量的配置就不对应不是小于等于是等于
                if (vipVo.black_store_grid_num < item.pos + 1) continue;
                info.unLockLevel = vipVo.id;
                break;
            }
            curStoreModel.items.Add(info);
        }
        DateTime refreshTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)curStoreModel.leftFreshNum, 0, 0);
        DateTime serverTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
        refreshTimeTxt.text = GameTools.GetErrCodeText((int)TextForMatType.RefreshTime, (refreshTime - serverTime).ToString());
        // Uses the same formula as ManualFreshQuest, but with the refresh count from this reply.
        int resetNum = StaticDataPool.configVipPool.GetConfigVipVo(Singleton<DataPool>.Instance.roleInfo.vipLv).black_store_refresh_num - response.refreshNum;
        num.text = GameTools.GetErrCodeText((int)TextForMatType.RefreshNum, resetNum.ToString());
        FreshBlackShopView();
    }

    public override void OnBuyItemResponse(object obj)
    {
        Debug.Log(GameTools.GetErrCodeText((int)TextForMatType.BuySuccess));
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)TextForMatType.BuySuccess));
        GetBlackStorePacket packet = new GetBlackStorePacket();
        packet.data.type = 0;
        GameMain.Instance.Send(packet);
    }
    /// <summary> 获得活动状态 </summary>
    public void OnResponseGetAllActState(object arg)
    {
        byte[] requestCombatData = (byte[])arg;
        Stream ms = new MemoryStream(requestCombatData);
        GetAllActStateResponse response = Serializer.Deserialize<GetAllActStateResponse>(ms);
        if(response.Week==1)
        {
            // Integer division turns the server time into whole days, and day 0 counts as weekday
            // 4. The remainder then cycles 4,5,6,0,1,2,3, and half price applies at 3. For
            // example, TotalDay 6 gives (4 + 6) % 7 = 3. This handler only ever sets the flag to
            // true.
            int TotalMin = Singleton<DataPool>.Instance.GetServerTime() / 60;
            int TotalHour = TotalMin / 60;
            int TotalDay = TotalHour / 24;
            int TodayOfWeek = (4 + TotalDay) % 7;
            if (TodayOfWeek == 3) isHalfPrice = true;
        }
        // The store request is sent whether or not Week is 1, so the shop always loads after this
        // reply.
        GetBlackStorePacket packet = new GetBlackStorePacket();
        packet.data.type = 0;
        GameMain.Instance.Send(packet);
    }
}
