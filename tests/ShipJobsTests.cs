using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// The mothership hub from MainUI's mujianB: build, upgrade and repair a ship; its skills; its equipment.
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

    // Ann with this much gold, skill 30101, ten ship build materials (10105), ship 7 at this durability and the units
    // given; the hub's mujianB opens
    // the mothership panel on ship 7 with its info view shown.
    static void OpenShips(int gold, int durable, params CacheUnit[] more)
    {
        EnterMainScene(new CacheUnit() { optType = 1, shipskill = new CacheShipskill() { id = 901, skillId = 30101, skillLv = 1 } },
            new CacheUnit() { optType = 2, roler = new CacheRoler() { gold = gold, diamond = 300 } },
            new CacheUnit() { optType = 1, item = new CacheItem() { id = 803, itemId = 10105, num = 10 } },
            new CacheUnit() { optType = 2, ship = new CacheShip() { id = 7, durable = durable } });
        Push(more);
        UICamera.Click(HubButton("mujianB"));
        Player.Step(30);
    }

    static int SentCode()
    {
        return UnitySingleton<NetworkManager>.Instance.login_channel_unit.preCode;
    }

    // Upgrade ship 7 (105, the pushed level and 2105 refresh the views), repair it (106; 2106 closes the repair
    // panel with tip 2119) and build ship 19502 from the equipment tab (103; the pushed ship ends the build view); back on
    // the ship tab the new ship comes first and the info view follows the arrows.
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
        Click("MainScene/mujianjiemian(Clone)/mujian");
        Player.Step(30);
        Assert.Equal("Dusk", Program.Find(Ship + "shipName").GetComponent<UILabel>().text);
        Click("MainScene/mujian(Clone)/jiantouR");
        Assert.Equal("Dawn", Program.Find(Ship + "shipName").GetComponent<UILabel>().text);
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

    // Slot 2 of ship 7 is locked; its unlock panel shows the level and cfg_ship_unlock's costs and sends 102
    // (slot 2 on the wire); the pushed unlock and 2102 close it with tip 8151. Tapping the owned skill 30101 in the skill
    // grid puts it in the first free open slot (104 sends all three slots). The skill tab's level-up sends 101 with the
    // skill's id; the pushed level and 2101 show the next level.
    [Fact]
    public void UnlockASkillSlotAssignASkillAndLevelItUp()
    {
        OpenShips(5000, 1000, new CacheUnit() { optType = 1, item = new CacheItem() { id = 808, itemId = 24501, num = 3 } });
        Click(Ship + "skillSlot2/colider");
        Player.Step(5);
        string unlock = "MainScene/unlockingTipsPanel(Clone)/";
        Assert.Equal("[00ff00]1[-]/1", Text(unlock + "level_label"));
        Assert.Equal("1000", Text(unlock + "cost1/num_property"));
        Click(unlock + "querenB");
        UnlockShipSkillFieldRequest field = ReadRequest<UnlockShipSkillFieldRequest>(102);
        Assert.Equal(new long[] { 7, 2 }, new long[] { field.shipDbId, field.skillFieldIndex });
        Push(new CacheUnit() { optType = 2, ship = new CacheShip() { id = 7, skillFieldUnlock = { 1, 1, 0 } } });
        Ack(2102);
        Assert.Equal("Notice #8151: 2", LastTip());
        Assert.False(Panel(PANEL_ID.ShipSkillSlotUnLockPanel).isVisable);
        Assert.False(Singleton<ShipModel>.Instance.curSelectShip.skill_slots[1].isLock);

        Click("MainScene/mujian(Clone)/genghuanjinengB");
        Player.Step(5);
        Click("MainScene/mujian(Clone)/skillView/skillGrid/heng1(Clone)0/mujianjineng(Clone)0/skillDragItem/button");
        UseShipskillRequest use = ReadRequest<UseShipskillRequest>(104);
        Assert.Equal(7, use.rsId);
        Assert.Equal(new long[] { 901, 0, 0 }, use.skillId.ToArray());
        Ack(2104);
        Assert.Equal("Lv.1", Text(Ship + "skillSlot1/level"));

        Click("MainScene/mujianjiemian(Clone)/jineng");
        Player.Step(10);
        Click("MainScene/mujianjineng(Clone)/Grid/shipSkillK(Clone)#0/shengjiB");
        Player.Step(5);
        string up = "MainScene/shipSkillLevelUpPanel(Clone)/";
        Assert.Equal("Barrage", Text(up + "labName"));
        Assert.Equal("[00ff00]3[-] /1", Text(up + "labNeedSuiPian"));
        Click(up + "sureBtn");
        UpShipSkillRequest level = ReadRequest<UpShipSkillRequest>(101);
        Assert.Equal(901, level.skillId);
        Push(new CacheUnit() { optType = 2, shipskill = new CacheShipskill() { id = 901, skillLv = 2 } });
        Ack(2101);
        Assert.Equal("2", Text(up + "labLevelOld"));
        Assert.Equal("3", Text(up + "labLevelNew"));
        Close();
    }

    // The skills' checks: a slot whose ship level is below cfg_ship_unlock's tips 8152; a skill already in a slot tips
    // 3035; a level-up without ship skill paper tips 94; none of them sends a request.
    [Fact]
    public void SkillChecksTipAndSendNothing()
    {
        OpenShips(5000, 1000);
        Push(new CacheUnit() { optType = 2, ship = new CacheShip() { id = 7, skillId = { 901, 0, 0 } } });
        int sent = SentCode();
        Click(Ship + "skillSlot3/colider");
        Player.Step(5);
        Assert.Equal("[ff0000]1[-]/3", Text("MainScene/unlockingTipsPanel(Clone)/level_label"));
        Click("MainScene/unlockingTipsPanel(Clone)/querenB");
        Assert.Equal("Notice #8152", LastTip());
        Click("MainScene/unlockingTipsPanel(Clone)/quitBtn");

        Click("MainScene/mujian(Clone)/genghuanjinengB");
        Player.Step(5);
        Click("MainScene/mujian(Clone)/skillView/skillGrid/heng1(Clone)0/mujianjineng(Clone)0/skillDragItem/button");
        Assert.Equal("Notice #3035", LastTip());

        Click("MainScene/mujianjiemian(Clone)/jineng");
        Player.Step(10);
        Click("MainScene/mujianjineng(Clone)/Grid/shipSkillK(Clone)#0/shengjiB");
        Player.Step(5);
        Click("MainScene/shipSkillLevelUpPanel(Clone)/sureBtn");
        Assert.Equal("Text #94", LastTip());
        Assert.Equal(sent, SentCode());
        Close();
    }

    // In the equipment tab, slot 1 of ship 7 (high power) lists the two spare Gun Mounts; dressing one sends 107
    // (slot 1 on the wire, isDress 1); the pushed owner and 2107 close the list and the slot shows the mount's energy and
    // space; the list opened again offers to take it off, which sends 107 with isDress 0. Slot 2 has nothing that fits:
    // tip 8131.
    [Fact]
    public void DressAndUndressShipEquipment()
    {
        OpenShips(5000, 1000, new CacheUnit() { optType = 1, shipEquipItem = new CacheShipEquipItem() { id = 951, itemId = 20001 } },
            new CacheUnit() { optType = 1, shipEquipItem = new CacheShipEquipItem() { id = 952, itemId = 20001 } });
        Click("MainScene/mujianjiemian(Clone)/zhuangbei");
        Player.Step(10);
        string slots = "MainScene/mujianzhuangpeiPanel(Clone)/zhuangPeiView/";
        int sent = SentCode();
        Click(slots + "equip2");
        Assert.Equal("Notice #8131", LastTip());
        Assert.Equal(sent, SentCode());

        Click(slots + "equip1");
        Player.Step(5);
        string list = "MainScene/mujianzhuangbeitipsPanel(Clone)/";
        Assert.Equal("Gun Mount", Text(list + "labName"));
        Assert.Equal("Num #3041: 2", Text(list + "Grid/ShipEquipSelectGrid(Clone)/labNumShipEquip"));
        Click(list + "Bg/dress");
        DressShipEquipRequest dress = ReadRequest<DressShipEquipRequest>(107);
        Assert.Equal(new long[] { 7, 1, 951, 1 }, new long[] { dress.shipDbId, dress.latticeIndex, dress.equipDbId, dress.isDress });
        Push(new CacheUnit() { optType = 2, shipEquipItem = new CacheShipEquipItem() { id = 951, ownerId = 7 } },
            new CacheUnit() { optType = 2, ship = new CacheShip() { id = 7, equipId = { 951, 0, 0, 0 } } });
        Ack(2107);
        Assert.False(Panel(PANEL_ID.ShipEquipUsePanel).isVisable);
        Assert.Equal("Space #3079: 10", Text(slots + "equip1/spaceLabel"));
        Assert.Equal("10/100", Text(slots + "space/space_compare"));

        Click(slots + "equip1");
        Player.Step(5);
        Click(list + "Bg/delete");
        DressShipEquipRequest undress = ReadRequest<DressShipEquipRequest>(107);
        Assert.Equal(new long[] { 1, 951, 0 }, new long[] { undress.latticeIndex, undress.equipDbId, undress.isDress });
        Close();
    }

    // Crafting: the build tab's low-power list shows the Gun Mount (two held) and the Heavy Gun Mount made of two;
    // picking the heavy one and its craft button opens the recipe (components 2/2, 2000 gold); crafting sends 108 with its
    // id and 2108 tips 3120 with its name. With too little gold the recipe's craft button is off and sends nothing.
    [Fact]
    public void CraftShipEquipmentFromItsParts()
    {
        CacheUnit[] parts = { new CacheUnit() { optType = 1, shipEquipItem = new CacheShipEquipItem() { id = 951, itemId = 20001 } },
            new CacheUnit() { optType = 1, shipEquipItem = new CacheShipEquipItem() { id = 952, itemId = 20001 } } };
        string tab = "MainScene/mujianzhizaoPanel(Clone)/", recipe = "MainScene/hechengTipsPanel(Clone)/groupView/";
        foreach (int gold in new[] { 1500, 5000 })
        {
            OpenShips(gold, 1000, parts);
            Click("MainScene/mujianjiemian(Clone)/zhizao");
            Player.Step(10);
            Click(tab + "lowerPower");
            Player.Step(10);
            Assert.Equal("Num #3041: 2", Text(tab + "ScrollView/Table/shipequipclass(Clone)/grid/ShipEquipItem_HeCheng(Clone)#0/numText"));
            Click(tab + "ScrollView/Table/shipequipclass(Clone)/grid/ShipEquipItem_HeCheng(Clone)#1");
            Assert.Equal("Heavy Gun Mount", Text(tab + "equipName"));
            Click(tab + "heChengBtn");
            Player.Step(10);
            Assert.Equal("[00ff00]2[-]/2", Text(recipe + "shipEquipList/ShipEquipItem_Num(Clone)/curNumShow"));
            Assert.Equal("2000", Text(recipe + "gold"));
            Assert.Equal(gold >= 2000, Program.Find(recipe + "hechengBtn").GetComponent<UIButton>().isEnabled);
            if (gold < 2000)
                Close();
        }
        Click(recipe + "hechengBtn");
        Assert.Equal(20002, ReadRequest<MakeShipEquipRequest>(108).equipId);
        Ack(2108);
        Assert.Equal("Notice #3120: Heavy Gun Mount", LastTip());
        Assert.False(Panel(PANEL_ID.ShipSingleEquipZhiZaoPanel).isVisable);
        Close();
    }

    // The label text the host's show prints at this path (an object may carry more than one label).
    static string Text(string path)
    {
        return string.Concat(System.Array.ConvertAll(Program.Find(path).GetComponents<UILabel>(), l => l.text));
    }
}
