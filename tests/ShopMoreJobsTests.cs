using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// The guild store from the hub's shangdianB, and the arena's own
// ranking button.
public class ShopMoreJobsTests
{
    static string Text(string path)
    {
        return string.Concat(System.Array.ConvertAll(Program.Find(path).GetComponents<UILabel>(), l => l.text));
    }

    // Ann, a guild leader with 50 guild coins, opens the mall's shop and its guild tab: it asks for the stock
    // (261 type 0) and shows union-store rows 1, 3 and 5, row 5 locked above the guild's level 3; a buy of slot 0 goes
    // behind a confirm (262) and its reply tips and asks again; with 10 coins the refresh (cost 20) only tips.
    [Fact]
    public void GuildStoreShowsBuysAndRefuses()
    {
        EnterMainScene(new CacheUnit() { optType = 2, roler = new CacheRoler() { union_job = 1, union_money = 50 } });
        UICamera.Click(HubButton("shangdianB"));
        Player.Step(30);
        Click("MainScene/MallPanel(Clone)/shopBtn/btnbg");
        Player.Step(10);
        ReadRequest(173);
        Reply(2173, new GetAllActStateResponse());
        ReadRequest(131);
        Reply(2131, new GetBlackStoreResponse());
        Click("MainScene/MainScene_ShopPanel(Clone)/GuildStore");
        Assert.Equal(0, ReadRequest<GetUnionStoreRequest>(261).type);
        GetUnionStoreResponse stock = new GetUnionStoreResponse() { leftSeconds = 5, refreshNum = 0, union_level = 3 };
        stock.item.Add(new StoreItem() { id = 1, pos = 0, leftNum = 2 });
        stock.item.Add(new StoreItem() { id = 3, pos = 1, leftNum = 1 });
        stock.item.Add(new StoreItem() { id = 5, pos = 2, leftNum = 1 });
        Reply(2261, stock);
        Player.Step(10);
        string store = "MainScene/MainScene_GuildStorePanel(Clone)/";
        string row = store + "Grid/guildStoreItem_shu(Clone)0/guildStoreItem(Clone)0/";
        Assert.Equal("Shop Refresh Order", Text(row + "itemName"));
        Assert.Equal("20", Text(row + "itemPrice"));
        Assert.Equal("Refresh: 20 guild coins", Text(store + "refreshCost"));
        Assert.Equal("Next refresh: 05:00:00", Text(store + "refreshTime"));
        Assert.Equal("Guild level 5 needed", Text(store + "Grid/guildStoreItem_shu(Clone)1/guildStoreItem(Clone)0/SpriteVip/Label"));

        Click(row + "buyBtn");
        Player.Step(1);
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        Assert.Equal(0, ReadRequest<BuyUnionStoreRequest>(262).pos);
        Reply(2262, new BuyUnionStoreResponse());
        Assert.Equal("Bought!", LastTip());
        Assert.Equal(0, ReadRequest<GetUnionStoreRequest>(261).type);

        Reply(2015, new CacheResponse() { cache = { new CacheUnit() { optType = 2, roler = new CacheRoler() { union_money = 10 } } } });
        int sent = UnitySingleton<NetworkManager>.Instance.login_channel_unit.preCode;
        Click(store + "refreshBtn");
        Assert.Equal("Not enough guild coins to refresh.", LastTip());
        Assert.Equal(sent, UnitySingleton<NetworkManager>.Instance.login_channel_unit.preCode);
        Close();
    }

    // The arena's paihangbangB opens the ranking, which asks for its first tab (160, type "2") and fills the
    // list from the reply below the role's own bar; a tab whose reply holds only the role's own unit shows no rows.
    [Fact]
    public void ArenaRankingButtonFillsTheRankingAndShowsAnEmptyOne()
    {
        EnterMainScene();
        Singleton<DataPool>.Instance.acountInfo.chapterStarRec = "[]";
        UICamera.Click(HubButton("jingjiB"));
        ReadRequest(70);
        Reply(2070, new GetArenaMainResponse() { rankNo = 57, title = 1, highestNo = "40", defMatrix = new SaveDefMatrixRequest() { rsId = 7, matrix = "0,0,0,0,0,0,0,0,0" } });
        Player.Step();
        Click("MainScene/jingjiPanel(Clone)/paihangbangB");
        Assert.Equal("2", ReadRequest<GetTopnRequest>(160).type);
        GetTopnResponse top = new GetTopnResponse();
        top.unit.Add(new TopnUnit() { rankNo = 5, name = "Ann", level = 12, num = 1 });
        top.unit.Add(new TopnUnit() { rankNo = 1, name = "Cid", level = 30, num = 3 });
        Reply(2160, top);
        Player.Step(3);
        Assert.Equal("5", Text("MainScene/zongZhanLi(Clone)/self/selfRank"));
        Assert.Equal("Cid", Text("MainScene/zongZhanLi(Clone)/grid/paihangtiao(Clone)/roleName"));

        Click("MainScene/paihangjiemian(Clone)/meiri");
        Assert.Equal("6", ReadRequest<GetTopnRequest>(160).type);
        GetTopnResponse empty = new GetTopnResponse();
        empty.unit.Add(new TopnUnit() { rankNo = -1, name = "Ann", level = 12 });
        Reply(2160, empty);
        Player.Step(3);
        Assert.Equal("500+", Text("MainScene/jiNiangXingShu(Clone)/self/selfRank"));
        Assert.Empty(Panel(PANEL_ID.RankPanel_JiNiangZongXingShu).basePanel.grid[0].GetComponentsInChildren<RankBar>());
        Close();
    }
}
