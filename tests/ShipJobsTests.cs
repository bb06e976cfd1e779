using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// Jobs 21-23 of issue 20: the mothership hub from MainUI's mujianB: build, upgrade and repair a ship.
public class ShipJobsTests
{
    const string Ship = "MainScene/mujian(Clone)/shipInfoView/";

    // A reply whose body the client does not read, as the server sends it.
    static void Ack(int code)
    {
        UnitySingleton<LoginNetLogicHandler>.Instance.HandleLogic(code, 0, new byte[0]);
    }

    // The units the server pushes ahead of its answer.
    static void Push(params CacheUnit[] units)
    {
        CacheResponse cache = new CacheResponse();
        cache.cache.AddRange(units);
        Reply(2015, cache);
    }

    // Ann with this much gold, ten ship build materials (10105) and ship 7 at this durability; the hub's mujianB opens
    // the mothership panel on ship 7, whose info view the hide toggle shows.
    static void OpenShips(int gold, int durable)
    {
        EnterMainScene(new CacheUnit() { optType = 2, roler = new CacheRoler() { gold = gold, diamond = 300 } },
            new CacheUnit() { optType = 1, item = new CacheItem() { id = 803, itemId = 10105, num = 10 } },
            new CacheUnit() { optType = 2, ship = new CacheShip() { id = 7, durable = durable } });
        UICamera.Click(HubButton("mujianB"));
        Player.Step(30);
        Click("MainScene/mujian(Clone)/yingCangB");
        Player.Step(5);
    }

    static int SentCode()
    {
        return UnitySingleton<NetworkManager>.Instance.login_channel_unit.preCode;
    }

    // Job 21: upgrade ship 7 (105, the pushed level and 2105 refresh the views), repair it (106; 2106 closes the repair
    // panel with tip 2119) and build ship 19502 from the equipment tab (103; the pushed ship ends the build view).
    [Fact]
    public void UpgradeRepairAndBuildAMothership()
    {
        OpenShips(5000, 998);
        Assert.Equal("Dawn", Program.Find(Ship + "shipName").GetComponent<UILabel>().text);
        Assert.Equal("Level #501: 1", Program.Find(Ship + "level").GetComponent<UILabel>().text);

        Click(Ship + "shengjiB");
        Player.Step(5);
        Assert.Equal("2000", Program.Find("MainScene/shipSkillUpPanel(Clone)/gold_compare").GetComponent<UILabel>().text);
        Click("MainScene/shipSkillUpPanel(Clone)/sureBtn");
        Assert.Equal(7, ReadRequest<UpgradeShipRequest>(105).shipDbId);
        Push(new CacheUnit() { optType = 2, ship = new CacheShip() { id = 7, level = 2 } });
        Ack(2105);
        Assert.Equal("Notice #8150", LastTip());
        Assert.Equal("3", Program.Find("MainScene/shipSkillUpPanel(Clone)/newLevel").GetComponent<UILabel>().text);
        Assert.Equal("Level #501: 2", Program.Find(Ship + "level").GetComponent<UILabel>().text);
        Click("MainScene/shipSkillUpPanel(Clone)/quitBtn");

        // (1000 - 998) x 500 gold
        Click(Ship + "_pair:Btn");
        Player.Step(2);
        Assert.Equal("1000", Program.Find("MainScene/repairTipsPanel(Clone)/goldNum").GetComponent<UILabel>().text);
        Click("MainScene/repairTipsPanel(Clone)/btnOK");
        Assert.Equal(7, ReadRequest<RepairShipDurableRequest>(106).shipDbId);
        Push(new CacheUnit() { optType = 2, ship = new CacheShip() { id = 7, durable = 1000 } });
        Ack(2106);
        Assert.Equal("Notice #2119", LastTip());
        Assert.False(Panel(PANEL_ID.ShipRepairPanel).isVisable);
        Assert.Equal("[00ff00]1000[-] /1000", Program.Find(Ship + "durable").GetComponent<UILabel>().text);

        Click("MainScene/mujianjiemian(Clone)/zhuangbei");
        Player.Step(10);
        Click("MainScene/mujianzhuangpeiPanel(Clone)/jiantouR");
        Assert.Equal("Dusk", Program.Find("MainScene/mujianzhuangpeiPanel(Clone)/zhuangPeiView/labShipName").GetComponent<UILabel>().text);
        Assert.Equal("[ffffff]5000[-]/2000", Program.Find("MainScene/mujianzhuangpeiPanel(Clone)/buildView/gold_compare").GetComponent<UILabel>().text);
        Click("MainScene/mujianzhuangpeiPanel(Clone)/buildView/buildBtn");
        Assert.Equal(19502, ReadRequest<CreateShipRequest>(103).shipId);
        Push(new CacheUnit() { optType = 1, ship = new CacheShip() { id = 8, shipId = 19502, level = 1, durable = 2000, skillFieldUnlock = { 1, 0, 0 }, skillId = { 0, 0, 0 }, equipId = { 0, 0, 0, 0 } } });
        Ack(2103);
        Player.Step(60);
        Assert.Equal(19502, Singleton<ShipMgr>.Instance.GetByDBID(8).shipId);
        Assert.Null(Program.Find("MainScene/mujianzhuangpeiPanel(Clone)/buildView"));
        Close();
    }

    // What the ship's costs check: an upgrade or a build the gold or materials don't cover shows tip 94, a repair at full
    // durability tip 2117, one the gold doesn't cover tip 2118; none of them sends a request.
    [Fact]
    public void UnmetCostsShowTipsAndSendNothing()
    {
        OpenShips(1500, 1000);
        int sent = SentCode();
        Click(Ship + "shengjiB");
        Player.Step(5);
        Assert.Equal("[ff0000]2000[-]", Program.Find("MainScene/shipSkillUpPanel(Clone)/gold_compare").GetComponent<UILabel>().text);
        Click("MainScene/shipSkillUpPanel(Clone)/sureBtn");
        Assert.Equal("Text #94", LastTip());
        Click("MainScene/shipSkillUpPanel(Clone)/quitBtn");

        Click(Ship + "_pair:Btn");
        Assert.Equal("Notice #2117", LastTip());
        Assert.False(Panel(PANEL_ID.ShipRepairPanel).isVisable);
        Singleton<ShipModel>.Instance.curSelectShip.durable = 990;
        Singleton<ShipCtrl>.Instance.AskPairShip();
        Assert.Equal("Notice #2118", LastTip());

        Click("MainScene/mujianjiemian(Clone)/zhuangbei");
        Player.Step(10);
        Click("MainScene/mujianzhuangpeiPanel(Clone)/jiantouR");
        Click("MainScene/mujianzhuangpeiPanel(Clone)/jiantouR");
        Assert.Equal("Tide", Program.Find("MainScene/mujianzhuangpeiPanel(Clone)/zhuangPeiView/labShipName").GetComponent<UILabel>().text);
        Click("MainScene/mujianzhuangpeiPanel(Clone)/buildView/buildBtn");
        Assert.Equal("Text #94", LastTip());
        Assert.Equal(sent, SentCode());
        Close();
    }
}
