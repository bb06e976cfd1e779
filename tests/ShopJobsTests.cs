using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// Jobs 24-25 of issue 21: summons from the hub's jianzaoB; the stores from the hub's shangdianB.
public class ShopJobsTests
{
    const string Black = "MainScene/MainScene_BlackShopPanel(Clone)/";

    static string Text(string path)
    {
        return Program.Find(path).GetComponent<UILabel>().text;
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

    // Job 25: the black market shows each slot's item, price and count, the refresh price and the refreshes left (VIP 3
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
}
