using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// Summons from the hub's jianzaoB; the stores from the hub's shangdianB.
public class ShopJobsTests
{
    const string Black = "MainScene/MainScene_BlackShopPanel(Clone)/";

    // The label text the host's show prints at this path (an object may carry more than one label).
    static string Text(string path)
    {
        return string.Concat(System.Array.ConvertAll(Program.Find(path).GetComponents<UILabel>(), l => l.text));
    }

    static int SentCode()
    {
        return UnitySingleton<NetworkManager>.Instance.login_channel_unit.preCode;
    }

    // Ann with these diamonds and refresh orders (10101) opens the mall from the hub's shangdianB, its shop tab and so
    // the black market (173, then 131 type 0); the server's stock holds black-store rows 1-3 at slots 0-2, row 2 sold out.
    static void OpenBlackMarket(int diamond, int refreshNum, int refreshOrders)
    {
        EnterMainScene(new CacheUnit() { optType = 2, roler = new CacheRoler() { gold = 5000, diamond = diamond } },
            new CacheUnit() { optType = 1, item = new CacheItem() { id = 804, itemId = 10101, num = refreshOrders } });
        UICamera.Click(HubButton("shangdianB"));
        Player.Step(30);
        Click("MainScene/MallPanel(Clone)/shopBtn/btnbg");
        Player.Step(10);
        ReadRequest(173);
        Reply(2173, new GetAllActStateResponse());
        Assert.Equal(0, ReadRequest<GetBlackStoreRequest>(131).type);
        GetBlackStoreResponse store = new GetBlackStoreResponse() { refreshNum = refreshNum, leftSeconds = 21 };
        store.item.Add(new StoreItem() { id = 1, pos = 0, leftNum = 2 });
        store.item.Add(new StoreItem() { id = 2, pos = 1, leftNum = 0 });
        store.item.Add(new StoreItem() { id = 3, pos = 2, leftNum = 1 });
        Reply(2131, store);
        Player.Step(10);
    }

    // The black market shows each slot's item, price and count, the refresh price and the refreshes left (VIP 3
    // gives 5); buying slot 0 sends 132 and its reply tips and fetches the stock again; a paid refresh sends 131 type 1.
    [Fact]
    public void BlackMarketShowsBuysAndRefreshes()
    {
        OpenBlackMarket(50, 1, 0);
        string item = Black + "Grid/blackStoreItem_shu(Clone)0/blackStoreItem(Clone)1/";
        Assert.Equal("Sweep Ticket", Text(item + "itemName"));
        Assert.Equal("40", Text(item + "itemPrice"));
        Assert.Equal("Soul Exp Chip", Text(Black + "Grid/blackStoreItem_shu(Clone)1/blackStoreItem(Clone)0/itemName"));
        Assert.Equal("Refresh: 30", Text(Black + "refreshCost"));
        Assert.Equal("Refreshes left: 4", Text(Black + "num"));

        Click(Black + "Grid/blackStoreItem_shu(Clone)0/blackStoreItem(Clone)0/buyBtn");
        Player.Step(1);
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        Assert.Equal(0, ReadRequest<BuyBlackStoreRequest>(132).pos);
        Reply(2132, new BuyBlackStoreResponse());
        Assert.Equal("Bought!", LastTip());
        Assert.Equal(0, ReadRequest<GetBlackStoreRequest>(131).type);
        Player.Step(10);

        Click(Black + "refreshBtn");
        Player.Step(1);
        Assert.Equal("Refresh the shop for 30?", Text("MainScene/ConfirmPanelV2(Clone)/txtDesc"));
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        Assert.Equal(1, ReadRequest<GetBlackStoreRequest>(131).type);
        Close();
    }

    // The black market's checks: a price above the diamonds held asks to buy diamonds and sends nothing; a sold-out slot's
    // buy button is off; with no refreshes left the refresh only tips; a held refresh order is offered first.
    [Fact]
    public void BlackMarketRefusesWhatTheRoleCannotPay()
    {
        OpenBlackMarket(50, 5, 0);
        int sent = SentCode();
        Click(Black + "Grid/blackStoreItem_shu(Clone)1/blackStoreItem(Clone)0/buyBtn");
        Player.Step(1);
        Assert.Equal("Not enough diamonds. Buy some?", Text("MainScene/ConfirmPanelV2(Clone)/txtDesc"));
        Click("MainScene/ConfirmPanelV2(Clone)/btnCancel");
        Assert.False(Program.Find(Black + "Grid/blackStoreItem_shu(Clone)0/blackStoreItem(Clone)1/buyBtn").GetComponent<BoxCollider>().enabled);
        Assert.Equal("Refreshes left: 0", Text(Black + "num"));
        Click(Black + "refreshBtn");
        Assert.Equal("No refreshes left today.", LastTip());
        Assert.Equal(sent, SentCode());
        Close();

        OpenBlackMarket(50, 5, 3);
        Click(Black + "refreshBtn");
        Player.Step(1);
        Assert.Equal("Use 3 refresh orders to refresh the shop?", Text("MainScene/ConfirmPanelV2(Clone)/txtDesc"));
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        Assert.Equal(1, ReadRequest<GetBlackStoreRequest>(131).type);
        Close();
    }

    // The arena and tower tabs: each asks for its stock (72, 94), shows its table's rows with the arena medals' or tower
    // jade's refresh price, and buys a slot behind a confirm (74, 95); the buy reply tips and asks for the stock again.
    [Fact]
    public void ArenaAndTowerStoresShowTheirStockAndBuy()
    {
        OpenBlackMarket(50, 1, 0);
        Reply(2015, new CacheResponse() { cache = { new CacheUnit() { optType = 2, roler = new CacheRoler() { arenaScore = 500, jade = 500 } } } });
        GetArenaStoreResponse stock = new GetArenaStoreResponse() { refreshNum = 0, leftSeconds = 9 };
        stock.item.Add(new StoreItem() { id = 3, pos = 0, leftNum = 1 });
        stock.item.Add(new StoreItem() { id = 4, pos = 1, leftNum = 2 });

        Click("MainScene/MainScene_ShopPanel(Clone)/jingjiduihuan");
        Assert.Equal(0, ReadRequest<GetArenaStoreRequest>(72).type);
        Reply(2072, stock);
        Player.Step(10);
        string arena = "MainScene/MainScene_AreanShopPanel(Clone)/";
        Assert.Null(Program.Find(Black));
        Assert.Equal("Refresh: 20 medals", Text(arena + "refreshCost"));
        Assert.Equal("Reform Stone", Text(arena + "Grid/arenaStoreItem_shu(Clone)0/arenaStoreItem(Clone)1/itemName"));
        Assert.Equal("Unlimited", Text(arena + "num"));
        Click(arena + "Grid/arenaStoreItem_shu(Clone)0/arenaStoreItem(Clone)1/buyBtn");
        Player.Step(1);
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        Assert.Equal(1, ReadRequest<BuyArenaStoreRequest>(74).pos);
        Reply(2074, new BuyBlackStoreResponse());
        Assert.Equal("Bought!", LastTip());
        Assert.Equal(0, ReadRequest<GetArenaStoreRequest>(72).type);

        Click("MainScene/MainScene_ShopPanel(Clone)/yuanzhengduihuan");
        Assert.Equal(0, ReadRequest<GetTowerStoreRequest>(94).type);
        Reply(2094, stock);
        Player.Step(10);
        string tower = "MainScene/MainScene_TowerShopPanel(Clone)/Grid/towerStoreItem_shu(Clone)0/towerStoreItem(Clone)0/";
        Assert.Equal("Soul Exp Chip", Text(tower + "itemName"));
        Assert.Equal("60", Text(tower + "itemPrice"));
        Click(tower + "buyBtn");
        Player.Step(1);
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        Assert.Equal(0, ReadRequest<BuyTowerStoreRequest>(95).pos);
        Close();
    }

    // The Mars and morra tabs: each asks for its stock (122, 218) and shows its table's rows; with metal a Mars buy goes
    // behind a confirm (123); with too few morra points the morra refresh only tips and a buy still asks the server (219).
    [Fact]
    public void MarsAndMorraStoresShowTheirStockAndBuy()
    {
        OpenBlackMarket(50, 1, 0);
        Reply(2015, new CacheResponse() { cache = { new CacheUnit() { optType = 2, roler = new CacheRoler() { gundamMetal = 500, fist_money = 10 } } } });
        GetMarsStoreResponse mars = new GetMarsStoreResponse() { refreshNum = 0, leftSeconds = 12 };
        mars.item.Add(new StoreItem() { id = 2, pos = 0, leftNum = 1 });
        Click("MainScene/MainScene_ShopPanel(Clone)/huoxingkeji");
        ReadRequest(122);
        Reply(2122, mars);
        Player.Step(10);
        string item = "MainScene/MainScene_huoxingkejiPanel(Clone)/Grid/huoxingkejiStoreItem_shu(Clone)0/huoxingkejiStoreItem(Clone)0/";
        Assert.Equal("Sweep Ticket", Text(item + "itemName"));
        Click(item + "buyBtn");
        Player.Step(1);
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        Assert.Equal(0, ReadRequest<BuyMarsStoreRequest>(123).pos);

        GetFistStoreResponse fist = new GetFistStoreResponse() { refreshNum = 0, leftSeconds = 18 };
        fist.item.Add(new StoreItem() { id = 3, pos = 1, leftNum = 1 });
        Click("MainScene/MainScene_ShopPanel(Clone)/morraStore");
        ReadRequest(218);
        Reply(2218, fist);
        Player.Step(10);
        string morra = "MainScene/MainScene_MorraStorePanel(Clone)/";
        Assert.Equal("Soul Exp Chip", Text(morra + "Grid/morraStoreItem_shu(Clone)0/morraStoreItem(Clone)0/itemName"));
        int sent = SentCode();
        Click(morra + "refreshBtn");
        Assert.Equal("Not enough points to refresh.", LastTip());
        Assert.Equal(sent, SentCode());
        Click(morra + "Grid/morraStoreItem_shu(Clone)0/morraStoreItem(Clone)0/buyBtn");
        Assert.Equal(1, ReadRequest<BuyFistStoreRequest>(219).pos);
        Close();
    }

    const string Slot = "MainScene/jianzaoPanel(Clone)/slotMachine/";

    // Ann with this gold and these diamonds (and the units given) opens the summon panel from the hub's jianzaoB: it asks
    // for the summon state (23); the reply gives a free gold summon, a soul summon free in an hour, an equipment one in two.
    static void OpenSummon(int gold, int diamond, params CacheUnit[] more)
    {
        EnterMainScene(more);
        Reply(2015, new CacheResponse() { cache = { new CacheUnit() { optType = 2, roler = new CacheRoler() { gold = gold, diamond = diamond } } } });
        Reply(2173, new GetAllActStateResponse());
        UICamera.Click(HubButton("jianzaoB"));
        Player.Step(5);
        ReplyManuState();
    }

    static void ReplyManuState()
    {
        ReadRequest(23);
        GetManuResponse manu = new GetManuResponse();
        manu.unit.Add(new ManuUnit() { manuId = 1, freeNum = 1, freeTm = 0 });
        manu.unit.Add(new ManuUnit() { manuId = 2, freeTm = 3600, singleNum = 1 });
        manu.unit.Add(new ManuUnit() { manuId = 3, freeTm = 7200, tenNum = 2 });
        Reply(2023, manu);
        Player.Step(5);
    }

    static ManuResponse Drops(int count)
    {
        ManuResponse res = new ManuResponse();
        res.drop.Add(new ItemDrop() { itemId = 10103, num = 1 });
        for (int i = 0; i < count; i++)
            res.drop.Add(new ItemDrop() { itemId = 10101 + i % 4, num = 1 + i });
        return res;
    }

    // The summon panel shows cfg_manu's prices and the free gold summon; a soul summon (20: manuId 2, num 1) shows
    // its one result after the reveal, closing it asks for the state again; a gold ten-summon (manuId 1, num 10) shows ten.
    [Fact]
    public void SummonOnceAndTenTimesFromTheHub()
    {
        OpenSummon(5000, 300);
        Assert.Equal("Common one price #8111", Text(Slot + "txtCommonOnePrice"));
        Assert.Equal("900", Text(Slot + "txtCommonTenPrice"));
        Assert.Equal("200", Text(Slot + "txtAdvanceOnePrice"));
        Assert.Equal("1800", Text(Slot + "txtAdvanceTenPrice"));

        Click(Slot + "btnAdvanceBuyOne");
        ManuRequest one = ReadRequest<ManuRequest>(20);
        Assert.Equal(new[] { 2, 1 }, new[] { one.manuId, one.num });
        Reply(2020, Drops(1));
        Player.Step(30 * 7);
        string result = "MainScene/jianzaoPanel(Clone)/Purchase_onePanel(Clone)/";
        Assert.Equal("Shop Refresh Order", Text(result + "item/nameLabel"));
        Assert.Equal("200", Text(result + "txtPrice"));
        Click(result + "btnClose");
        Assert.Null(Program.Find(result));
        ReplyManuState();

        Click(Slot + "btnCommonBuyTen");
        ManuRequest ten = ReadRequest<ManuRequest>(20);
        Assert.Equal(new[] { 1, 10 }, new[] { ten.manuId, ten.num });
        Reply(2020, Drops(10));
        Player.Step(30 * 15);
        result = "MainScene/jianzaoPanel(Clone)/Purchase_tenPanel(Clone)/";
        Assert.Equal("Sweep Ticket", Text(result + "item10/nameLabel"));
        Assert.Equal("900", Text(result + "txtPrice"));
        Close();
    }

    // The summon's costs: a diamond ten-summon above the diamonds held asks to buy diamonds, a paid gold summon above the
    // gold held asks to buy gold, and neither sends; ten soul summon orders pay a ten-summon in place of diamonds.
    [Fact]
    public void SummonsAskForWhatTheRoleLacksOrPayWithOrders()
    {
        OpenSummon(100, 300, new CacheUnit() { optType = 1, item = new CacheItem() { id = 806, itemId = 24401, num = 10 } });
        int sent = SentCode();
        Click(Slot + "btnEquipBuyTen");
        Player.Step(1);
        Assert.Equal("Not enough diamonds. Buy some?", Text("MainScene/ConfirmPanelV2(Clone)/txtDesc"));
        Click("MainScene/ConfirmPanelV2(Clone)/btnCancel");
        Click(Slot + "btnCommonBuyTen");
        Player.Step(1);
        Assert.Equal("Are you sure? #2041", Text("MainScene/ConfirmPanelV2(Clone)/txtDesc"));
        Click("MainScene/ConfirmPanelV2(Clone)/btnCancel");
        Assert.Equal(sent, SentCode());

        Assert.Equal("10/10", Text(Slot + "txtAdvanceTenPrice"));
        Click(Slot + "btnAdvanceBuyTen");
        ManuRequest ten = ReadRequest<ManuRequest>(20);
        Assert.Equal(new[] { 2, 10 }, new[] { ten.manuId, ten.num });
        Close();
    }

    // Limited time: the hub's LimitTimejianzaoB asks for the events (385) and shows the first one's banner; its
    // score reward below the needed score sends nothing; a ten-summon paid with 10 of the 12 orders (383) shows ten results
    // and raises the score to 18/10; the score reward (384) then shows its items and takes 10 off the score.
    [Fact]
    public void LimitedTimeSummonAndItsScoreReward()
    {
        EnterMainScene(new CacheUnit() { optType = 1, item = new CacheItem() { id = 807, itemId = 24401, num = 12 } });
        UICamera.Click(HubButton("LimitTimejianzaoB"));
        Player.Step(5);
        ReadRequest(385);
        SC_LimitManu limit = new SC_LimitManu() { startTime = 1767200000, endTime = 1767900000 };
        limit.list.Add(new OneLimitManu() { type = 11, onePrice = 1, tenPrice = 10, itemID = 24401, des = "Aria is back.", name = "Aria's harbor", scoreNeed = 10, curScore = 8, scoreReward = { new ItemDrop() { itemId = 10108, num = 5 } } });
        limit.list.Add(new OneLimitManu() { type = 12, onePrice = 1, tenPrice = 10, itemID = 24402, des = "Brina sails.", name = "Brina's dock", scoreNeed = 20 });
        Reply(2385, limit);
        Player.Step(5);
        string panel = "MainScene/TimeLimitMachinePanel(Clone)/";
        string banner = panel + "Main/Texture/Scroll View/Texture_Banner(Clone)/Buttons/";
        Assert.Equal("Aria is back.", Text(panel + "Texture/Label_ActDes"));
        Assert.Equal("[b]Aria's harbor", Text(panel + "Right_Anchor/advanced/advancedlabel"));
        Assert.Equal("12/10", Text(banner + "btnAdvanceBuyTen/tenmoney"));
        Assert.Equal("8/10", Text(banner + "btnBulidScoreReward/Reward_box/Label"));
        int sent = SentCode();
        Click(banner + "btnBulidScoreReward");
        Assert.Equal(sent, SentCode());

        Click(banner + "btnAdvanceBuyTen");
        Assert.Equal(383, SentCode());
        ManuRequest ten = ReadRequest<ManuRequest>(383);
        Assert.Equal(new[] { 11, 10 }, new[] { ten.manuId, ten.num });
        Reply(2383, Drops(10));
        Player.Step(30 * 15);
        Assert.Equal("Sweep Ticket", Text(panel + "Purchase_tenPanel(Clone)/item10/nameLabel"));
        Assert.Equal("12/10", Text(panel + "Purchase_tenPanel(Clone)/txtPrice"));
        Click(panel + "Purchase_tenPanel(Clone)/btnClose");
        Player.Step(2);
        Assert.Equal("18/10", Text(banner + "btnBulidScoreReward/Reward_box/Label"));

        Click(banner + "btnBulidScoreReward");
        Assert.Equal(11, ReadRequest<SC_LimitManuscoreReward>(384).type);
        ManuResponse reward = new ManuResponse();
        reward.drop.Add(new ItemDrop() { itemId = 10108, num = 5 });
        Reply(2384, reward);
        Player.Step(5);
        Assert.Equal("5", Text("MainScene/huodewupinjiemian(Clone)/grid/DropItemGridTiny(Clone)/num_property"));
        Assert.Equal("8/10", Text(banner + "btnBulidScoreReward/Reward_box/Label"));
        Close();
    }
}
