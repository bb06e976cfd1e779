using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// The config tables as the game's start loads them, and the GameTools/DataPool helpers
// that read them (texts, constants, costs, rewards, time, hero stats).
public class HelpersJobsTests
{
    // Reads the client's frames (length, code, body) until one with this code.
    static int ReadRequest(BinaryReader client, int code)
    {
        while (true)
        {
            byte[] head = client.ReadBytes(8);
            int length = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
            int read = (head[4] << 24) | (head[5] << 16) | (head[6] << 8) | head[7];
            client.ReadBytes(length - 4);
            if (read == code) return read;
        }
    }

    // The game's start fills the pools from Resources, one Vo per data row in file order and by id; text
    // cells resolve through cfg_errcode, which loads first; an id no table holds gives null.
    [Fact]
    public void Job57_StartLoadsEachTableInFileOrderAndById()
    {
        Start();
        List<ConfigHeroVo> heroes = StaticDataPool.configHeroPool.GetList();
        Assert.Equal(new[] { 3101, 5103, 6202 }, new[] { heroes[0].id, heroes[1].id, heroes[2].id });
        Assert.Same(heroes[1], StaticDataPool.configHeroPool.GetConfigHeroVo(5103));
        Assert.Equal(GameTools.GetErrCodeText(100049), heroes[1].name);
        Assert.NotEqual("", heroes[1].name);
        Assert.Equal(140, StaticDataPool.configBuyEnergyPool.GetCfgBuyEnergyVo(7).cost);
        Assert.Null(StaticDataPool.configBuyEnergyPool.GetCfgBuyEnergyVo(99));
        Assert.Null(StaticDataPool.configErrorCodePool.GetErrorVo(1));
        // The raw loader keeps the header line.
        Assert.StartsWith("curMaxShipLevel\t", StaticDataPool.LoadData("Data/cfg_ship_const")[0]);
    }

    // A duplicate id throws while loading; a Vo whose text cells are read before cfg_errcode is loaded gets empty
    // texts.
    [Fact]
    public void DuplicateIdsThrowAndTextsNeedTheErrcodeTableFirst()
    {
        List<string[]> rows = new List<string[]>
        {
            new[] { "7", "a", "a", "a", "a", "a", "a" },
            new[] { "7", "b", "b", "b", "b", "b", "b" },
        };
        Assert.Throws<ArgumentException>(() => new ConfigErrorCodePool().AddData(rows));

        ConfigErrorCodePool saved = StaticDataPool.configErrorCodePool;
        StaticDataPool.configErrorCodePool = null;
        try
        {
            ConfigHeroPool early = new ConfigHeroPool();
            early.AddData(FixTool.LoadData("Data/cfg_soul"));
            Assert.Equal("", early.GetConfigHeroVo(3101).name);
        }
        finally
        {
            StaticDataPool.configErrorCodePool = saved;
        }
    }

    // From the hub: the money bar shows energy/limit (8164 with params, Formula's limit) and the refill
    // countdown; buying gold prices the next buy from consts 104-106 and const 13 and the reply's tip carries the
    // multiplier; buying energy with no buys left prices row 7 of cfg_buy_energy and OK shows tip 2140.
    [Fact]
    public void Job58_MoneyBarShowsTextsCostsAndTimeFromTheTables()
    {
        Start();
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        NetworkManager net = UnitySingleton<NetworkManager>.Instance;
        net.login_channel_unit.ip = "127.0.0.1";
        net.login_channel_unit.port = ((IPEndPoint)server.LocalEndpoint).Port;
        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.readyLinkGameServer);
        BinaryReader client = new BinaryReader(server.AcceptTcpClient().GetStream());
        Reply(2010, new RoleResponse() { roler = new Roler() { rolerId = 10086, guideStep = 5 } });
        CacheResponse cache = new CacheResponse() { tm = 1767230000 };
        cache.cache.Add(new CacheUnit() { optType = 1, roler = new CacheRoler() { nickname = "Ann", level = 12, vipLv = 3, energy = 60, gold = 5000,
            diamond = 300, goldBuyNum = 6, energyBuyNum = 0, is_active = 1 } });
        cache.cache.Add(new CacheUnit() { optType = 1, ship = new CacheShip() { id = 7, shipId = 19501, level = 1, skillFieldUnlock = { 1, 0, 0 }, skillId = { 0, 0, 0 }, equipId = { 0, 0, 0, 0 } } });
        cache.cache.Add(new CacheUnit() { optType = 1, ectype = new CacheEctype() { ectypeId = 101, star = 3 } });
        Reply(2015, cache);
        Player.Step(30 * 5 + 15);
        try
        {
            Assert.IsType<MainScene>(Singleton<SceneMgr>.Instance.current);
            PanelUnit money = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MoneyPanel];
            Assert.Equal("60/72", money.basePanel.label[0].text);
            // 12 missing at 10 per 10 minutes: 720 s, counting down since the bar opened.
            Assert.Matches(@"^Full in 00:11:5\d$", money.basePanel.label[6].GetComponent<TimeWarch>().txt_time.text);
            Assert.Equal(1767230005, GameTools.GetServerTimeToCliend());
            Assert.Equal(new DateTime(2026, 1, 1, 9, 13, 25), GameTools.GetDateTimeFromServerTime());

            UICamera.Click(Btn(money, "goumaiMony"));
            Assert.Equal("Spend 20 diamonds for 1000 gold?\nBought today: 2/8", Last<ConfirmPanel>().txtDesc.text);
            Player.Step(1);
            UICamera.Click(Last<ConfirmPanel>().btnOK);
            Assert.Equal(16, ReadRequest(client, 16));
            Reply(2016, new BuyGoldResponse() { multi = 2, num = 1000 });
            Assert.Equal("Got 2000 gold (x2).", Last<TipsPanel>().txtDesc.text);
            Player.Step(30);

            UICamera.Click(Btn(money, "goumaiEnergy"));
            Assert.Equal("Spend 140 diamonds for 60 energy?\nBought today: 6/6", Last<ConfirmPanel>().txtDesc.text);
            Player.Step(1);
            UICamera.Click(Last<ConfirmPanel>().btnOK);
            Assert.Equal("No energy buys left today.", Last<TipsPanel>().txtDesc.text);
        }
        finally
        {
            net.Release();
            server.Stop();
        }
    }

    // The text column follows countries_version (an unlisted version gives ""), "\n" in a cell becomes a newline,
    // string.Format runs only with params, an unknown id or an unloaded table gives ""; cfg_game_start the same.
    [Fact]
    public void TextsFollowTheVersionAndFormatOnlyWithParams()
    {
        ConfigErrorCodePool saved = StaticDataPool.configErrorCodePool;
        Countries_Version version = GameMainConfig.Instance.countries_version;
        StaticDataPool.configErrorCodePool = new ConfigErrorCodePool();
        StaticDataPool.configErrorCodePool.AddData(new List<string[]> { new[] { "7", "cn {0}", "ko", "jp", "tw", "uk\\nline", "ren" } });
        try
        {
            Assert.Equal("cn {0}", GameTools.GetErrCodeText(7));
            Assert.Equal("cn 5", GameTools.GetErrCodeText(7, "5"));
            GameMainConfig.Instance.countries_version = Countries_Version.UK;
            Assert.Equal("uk\nline", GameTools.GetErrCodeText(7));
            GameMainConfig.Instance.countries_version = Countries_Version.RENLEVEL;
            Assert.Equal("ren", GameTools.GetErrCodeText(7));
            GameMainConfig.Instance.countries_version = Countries_Version.HK;
            Assert.Equal("", GameTools.GetErrCodeText(7));
            GameMainConfig.Instance.countries_version = version;
            Assert.Equal("", GameTools.GetErrCodeText(8));
            StaticDataPool.configErrorCodePool = null;
            Assert.Equal("", GameTools.GetErrCodeText(7, "5"));
        }
        finally
        {
            StaticDataPool.configErrorCodePool = saved;
            GameMainConfig.Instance.countries_version = version;
        }

        StaticDataPool.LoadLoginDataText();
        Assert.Equal("Connecting to the server...", GameTools.GetGameStartText(2));
        Assert.Equal("", GameTools.GetGameStartText(99));
    }

    // Gold costs min(n * const105 + const104, const106); energy costs the cfg_buy_energy row after the buys made,
    // and a count with no row throws.
    [Fact]
    public void BuyCostsComeFromConstsAndTheEnergyTable()
    {
        StaticDataPool.configConstPool = new CfgConstVoPool();
        StaticDataPool.configConstPool.AddData(FixTool.LoadData("Data/cfg_const_client"));
        StaticDataPool.configBuyEnergyPool = new ConfigBuyEnergyPool();
        StaticDataPool.configBuyEnergyPool.AddData(FixTool.LoadData("Data/cfg_buy_energy"));

        Assert.Equal(new[] { 10, 25, 50, 50 },
            new[] { DataPool.DiamondUse_OnBuyGold(0), DataPool.DiamondUse_OnBuyGold(3), DataPool.DiamondUse_OnBuyGold(8), DataPool.DiamondUse_OnBuyGold(20) });
        Assert.Equal(new[] { 20, 180 }, new[] { DataPool.DiamondUse_OnBuyEreny(0), DataPool.DiamondUse_OnBuyEreny(8) });
        Assert.Throws<NullReferenceException>(() => DataPool.DiamondUse_OnBuyEreny(9));
    }

    // Currencies, then items (equipment with num 0; types 13 and 19 and others keep num), souls and ships (num 1)
    // and ship equipment, all under one item_limit; an item id no table holds throws.
    [Fact]
    public void RewardJsonParsesUnderOneSharedLimit()
    {
        StaticDataPool.configItemPool = new ConfigItemPool();
        StaticDataPool.configItemPool.AddData(FixTool.LoadData("Data/cfg_item"));
        string json = "{\"energy\":5,\"gold\":100,\"diamond\":2,\"jade\":3,\"arenaScore\":4,"
            + "\"items\":[{\"id\":10001,\"num\":2},{\"id\":10104,\"num\":3},{\"id\":10105,\"num\":4},{\"id\":10102,\"num\":5}],"
            + "\"souls\":[{\"id\":3101}],\"ships\":[{\"id\":19501}],\"shipequip\":[{\"id\":30001,\"num\":2}]}";

        CommonReward all = GameTools.ParseReward(json);
        Assert.Equal(new[] { 5, 100, 2, 3, 4 }, new[] { all.energy, all.gold, all.diamond, all.jade, all.arenaScore });
        Assert.Equal(new[] { "0:10001:0", "0:10104:3", "0:10105:4", "0:10102:5", "1:3101:1", "2:19501:1", "3:30001:2" },
            all.item.ConvertAll(d => d.type + ":" + d.itemId + ":" + d.num).ToArray());
        Assert.Equal(5, GameTools.ParseReward(json, 5).item.Count);
        Assert.Equal(1, GameTools.ParseReward(json, 5).item[4].type);
        Assert.Equal(2, GameTools.ParseReward(json, 2).item.Count);

        CommonReward none = GameTools.ParseReward("{}");
        Assert.Equal(0, none.gold);
        Assert.Empty(none.item);
        Assert.Throws<NullReferenceException>(() => GameTools.ParseReward("{\"items\":[{\"id\":99999,\"num\":1}]}"));
    }

    // Server seconds count on with the frames and a zero time keeps the anchor; the date is the seconds after
    // 1970-01-01 08:00; the range check is inclusive; spans drop milliseconds either way round; countdowns read h:mm:ss.
    [Fact]
    public void TimeHelpers()
    {
        Player.Reset();
        DataPool pool = new DataPool();
        pool.handleCache(new CacheResponse() { tm = 1000 });
        Player.Step(75);
        pool.handleCache(new CacheResponse() { tm = 0 });
        Assert.Equal(1002, pool.GetServerTime());

        DateTime start = GameTools.GetDateTimeFromNeedServerTime(0);
        Assert.Equal(new DateTime(1970, 1, 1, 8, 0, 0), start);
        Assert.Equal(new DateTime(2033, 5, 18, 11, 33, 20), GameTools.GetDateTimeFromNeedServerTime(2000000000));
        DateTime end = start.AddDays(1);
        Assert.Equal(new[] { 0, 0, 0, -1, 1 }, new[] { GameTools.IsInTimeDate(start, start, end), GameTools.IsInTimeDate(start.AddHours(3), start, end),
            GameTools.IsInTimeDate(end, start, end), GameTools.IsInTimeDate(start.AddSeconds(-1), start, end), GameTools.IsInTimeDate(end.AddSeconds(1), start, end) });
        DateTime later = start.AddDays(1).AddHours(2).AddSeconds(3).AddMilliseconds(500);
        Assert.Equal(93603, GameTools.GetDateTimeSpan(later, start));
        Assert.Equal(93603, GameTools.GetDateTimeSpan(start, later));
        Assert.Equal(new[] { "1:02:05", "0:00:00", "25:01:01" },
            new[] { GameTools.SurpTimeString(3725), GameTools.SurpTimeString(0), GameTools.SurpTimeString(90061) });
    }

    // A hero's stats are base + growth(quality) * level, plus the strengthen steps above the table's quality;
    // remould needs the fragments and gold of the hero's quality and stops at the top quality; the fashion
    // needs its level and deaths.
    [Fact]
    public void HeroStatsRemouldAndFashionRules()
    {
        StaticDataPool.configErrorCodePool = new ConfigErrorCodePool();
        StaticDataPool.configErrorCodePool.AddData(FixTool.LoadData("Data/cfg_errcode"));
        StaticDataPool.configHeroPool = new ConfigHeroPool();
        StaticDataPool.configHeroPool.AddData(FixTool.LoadData("Data/cfg_soul"));
        Player.Reset();
        DataPool pool = new DataPool();
        pool.mStart();
        CacheResponse cache = new CacheResponse();
        cache.cache.Add(new CacheUnit() { optType = 1, roler = new CacheRoler() { gold = 1500 } });
        cache.cache.Add(new CacheUnit() { optType = 1, soul = new CacheSoul() { id = 1, soulId = 3101, quality = 1, level = 10, deads = 3 } });
        cache.cache.Add(new CacheUnit() { optType = 1, item = new CacheItem() { id = 90, itemId = 10201, num = 15 } });
        pool.handleCache(cache);
        CacheSoul hero = pool.herosDic[1];

        float[] stats = pool.getHeroAttribute(1);
        Assert.Equal(new float[] { 1700, 170, 90, 3, 50, 20 }, new[] { stats[0], stats[1], stats[2], stats[3], stats[7], stats[11] });
        Assert.Equal(3 * SystemDataContant.fireRangeCoefficient, pool.getHeroAttribute(1, false)[3]);
        hero.quality = 2;
        Assert.Equal(1200 + (60 + 5) * 10, pool.getHeroAttribute(1)[0]);

        hero.quality = 1;
        Assert.Equal(DataPool.GaiZaoJudgeResult.can, pool.canGaiZao(1));
        pool.itemsDicByItemID[10201].num = 9;
        Assert.Equal(DataPool.GaiZaoJudgeResult.material_not_enough, pool.canGaiZao(1));
        pool.itemsDicByItemID[10201].num = 25;
        hero.quality = 2;
        Assert.Equal(DataPool.GaiZaoJudgeResult.gold_not_enough, pool.canGaiZao(1));
        hero.quality = 5;
        Assert.Equal(DataPool.GaiZaoJudgeResult.aleady_to_max_star, pool.canGaiZao(1));

        Assert.False(pool.canBaoYi(1));
        hero.level = 30;
        Assert.True(pool.canBaoYi(1));
        hero.deads = 2;
        Assert.False(pool.canBaoYi(1));
        Assert.Throws<KeyNotFoundException>(() => pool.canBaoYi(2));
    }
}
