using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using Xunit;

public class ModelTests
{
    static CacheUnit Unit(int optType, CacheSoul soul, CacheItem item)
    {
        CacheUnit unit = new CacheUnit();
        unit.optType = optType;
        unit.soul = soul;
        unit.item = item;
        return unit;
    }

    static CacheResponse Response(params CacheUnit[] units)
    {
        CacheResponse response = new CacheResponse();
        response.cache.AddRange(units);
        return response;
    }

    // A cache add (1) puts heroes and items into the lookups, a set (2) changes only the fields it carries,
    // a delete (3) takes them out again.
    [Fact]
    public void HandleCacheAddsSetsAndDeletesHeroesAndItems()
    {
        DataPool pool = DataPool.Instance;
        pool.mStart();

        pool.handleCache(Response(
            Unit(1, new CacheSoul() { id = 11, soulId = 3101, level = 1 }, new CacheItem() { id = 21, itemId = 10102, num = 2 })));
        Assert.Equal(3101, pool.herosDic[11].soulId);
        Assert.Same(pool.herosDic[11], pool.HasHero(3101));
        Assert.Equal(2, pool.itemsDic[21].num);
        Assert.Same(pool.itemsDic[21], pool.itemsDicByItemID[10102]);

        pool.handleCache(Response(Unit(2, new CacheSoul() { id = 11, level = 5 }, new CacheItem() { id = 21, num = 7 })));
        Assert.Equal(5, pool.herosDic[11].level);
        Assert.Equal(3101, pool.herosDic[11].soulId);
        Assert.Equal(7, pool.itemsDic[21].num);

        pool.handleCache(Response(Unit(3, new CacheSoul() { id = 11, soulId = 3101 }, new CacheItem() { id = 21, itemId = 10102 })));
        Assert.False(pool.herosDic.ContainsKey(11));
        Assert.Null(pool.HasHero(3101));
        Assert.False(pool.itemsDic.ContainsKey(21));
        Assert.False(pool.itemsDicByItemID.ContainsKey(10102));
    }

    // The mask-word check finds banned words whatever their case, and the filter masks each of their letters.
    [Fact]
    public void MaskWordsAreFoundAndMasked()
    {
        IllegalWordDetection.Init(new string[] { "bad", "badword" });
        ConfigMaskWordPool masks = new ConfigMaskWordPool();

        Assert.True(masks.GetInMaskWordBeing("a BadWord here"));
        Assert.False(masks.GetInMaskWordBeing("a good name"));
        Assert.Equal("a ******* or ***", masks.GetInMaskWordStr("a badword or bad"));
    }

    // Buying gold costs min(bought * step + base, cap) diamonds, the three numbers read from the client consts.
    [Fact]
    public void GoldBuyCostGrowsWithPurchasesUpToTheCap()
    {
        StaticDataPool.configConstPool = new CfgConstVoPool();
        StaticDataPool.configConstPool.AddData(FixTool.LoadData("Data/cfg_const_client"));

        Assert.Equal(10, DataPool.DiamondUse_OnBuyGold(0));
        Assert.Equal(25, DataPool.DiamondUse_OnBuyGold(3));
        Assert.Equal(50, DataPool.DiamondUse_OnBuyGold(20));
    }

    // The server list reply fills both server lists; on a first login the recommended server (ranking "2") is chosen.
    [Fact]
    public void ServerListPicksTheRecommendedServerOnFirstLogin()
    {
        Singleton<AccontModel>.Instance.loginServerId = "";
        string json = "{\"wsServers\":[{\"sId\":1,\"sName\":\"one\",\"ip\":\"127.0.0.1\",\"port\":9001,\"state\":0,\"ranking\":\"1\"},"
            + "{\"sId\":2,\"sName\":\"two\",\"ip\":\"127.0.0.1\",\"port\":9002,\"state\":0,\"ranking\":\"1,2\"}],"
            + "\"gameSever\":[{\"sId\":1,\"sName\":\"one\"},{\"sId\":2,\"sName\":\"two\"}],\"notice\":[]}";

        Singleton<LoginCtrl>.Instance.RecvGateServerInfo(json);

        SelectServerData servers = SelectServerData.Instance;
        Assert.Equal(2, servers.wsServers.Count);
        Assert.Equal(2, servers.curSelectServer.sId);
        Assert.Equal(9002, servers.curSelectServer.port);
        Assert.Equal(1, servers.getGameIndex(servers.curSelectServer));
    }

    // A formation is kept per battle kind: after saving, the next battle of that kind gets the same cells back, and a
    // saved mother ship the player no longer has is replaced with the first one available.
    [Fact]
    public void SavedFormationComesBackWithAnAvailableMotherShip()
    {
        string identity = com.lorlatra.battlemodule.PersistentModel.GetIdentity(com.lorlatra.battlemodule.PersistentModel.Kind.Tower);
        GlobalShareFightData.Instance.readyFightModel._curSelectMotherShipList = new List<long> { 501, 502 };
        com.lorlatra.battlemodule.PersistentModel.Init();

        com.lorlatra.battlemodule.PersistentModel saved = GameTools.getPersistInstance(false, identity);
        Assert.Equal(501, saved.modelData._curSelectMotherShip);
        saved.SetMatrixUnit(1, 2, 77, 3101, false);
        saved.modelData._curSelectMotherShip = 999;
        saved.SaveItSelf();
        com.lorlatra.battlemodule.PersistentModel.Init();

        com.lorlatra.battlemodule.PersistentModel loaded = GameTools.getPersistInstance(false, identity);
        Assert.Equal(77, loaded.modelData._curSaveMatrix[com.lorlatra.battlemodule.PersistentModel.GetMatrixIndex(1, 2)].dbId);
        Assert.Equal(1, loaded.curStandSoulNum);
        Assert.Equal(501, loaded.modelData._curSelectMotherShip);
    }
}
