using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// From the heroine's equip tab: the way into the strengthen panel and the one-key strengthen (901).
public class EquipStrengthJobsTests
{
    const string View = "MainScene/jiniangshuxingjiemian(Clone)/tabs/EquipInfoView/";

    static CacheUnit Item(long id, int itemId, int num, int level = 0, long owner = 0)
    {
        return new CacheUnit() { optType = 1, item = new CacheItem() { id = id, itemId = itemId, num = num, level = level, ownerId = owner } };
    }

    static string Text(string path)
    {
        return Program.Find(path).GetComponent<UILabel>().text;
    }

    // Ann with the gold, Aria wearing the blade (801) at its level, the stones (815) and fossils (816): jiniangB, Aria,
    // the Equip tab.
    static void EnterEquipTab(int gold, int bladeLevel, int stones, int fossils)
    {
        EnterMainScene(new CacheUnit() { optType = 2, roler = new CacheRoler() { gold = gold } },
            new CacheUnit() { optType = 1, soul = new CacheSoul() { id = 501, soulId = 3101, level = 10, quality = 2, equips = "801,0,0,0,0,0", skill_lv_1 = 1, skill_lv_2 = 1, skill_lv_3 = 1, skill_lv_4 = 1, skill_lv_5 = 1 } },
            Item(801, 10001, 1, bladeLevel, 501), Item(815, 10107, stones), Item(816, 23101, fossils));
        UICamera.Click(HubButton("jiniangB"));
        Player.Step(2);
        Click("MainScene/jiniangjiemian(Clone)/soulGrid/3101");
        Player.Step(2);
        Click("MainScene/jiniangshuxingjiemian(Clone)/Equip");
        Player.Step(1);
    }

    // The server's cache push after a one-key strengthen: the blade's level, the stones and fossils left, the gold.
    static void Strengthened(int level, int stones, int fossils, int gold)
    {
        CacheResponse set = new CacheResponse();
        set.cache.Add(new CacheUnit() { optType = 2, item = new CacheItem() { id = 801, level = level } });
        set.cache.Add(new CacheUnit() { optType = 2, item = new CacheItem() { id = 815, itemId = 10107, num = stones } });
        set.cache.Add(new CacheUnit() { optType = 2, item = new CacheItem() { id = 816, itemId = 23101, num = fossils } });
        set.cache.Add(new CacheUnit() { optType = 2, roler = new CacheRoler() { gold = gold } });
        Reply(2015, set);
    }

    // jiniangB, Aria, the Equip tab: strengthBtn opens the strengthen panel on her blade (801). The one-key
    // button opens the cost view (two levels: 3 stones, 3 fossils, 300 gold); OkB sends 901 and the reply after the
    // cache's level 2 shows the attack gained (2 a level). Then the stones are short: tip 2097 and no cost view. A second
    // one-key shows only its own level (the levels before it are taken again).
    [Fact]
    public void OneKeyStrengthenFromTheEquipTab()
    {
        EnterEquipTab(5000, 0, 5, 6);

        Click(View + "curEquipView/strengthBtn");
        MainScene_UpgradeEquipPanel upgrade = (MainScene_UpgradeEquipPanel)Panel(PANEL_ID.MainScene_UpgradeEquipPanel);
        Assert.True(upgrade.isVisable);
        Assert.Equal(801, upgrade.itemdbId);
        Assert.Equal("5/1", upgrade.materialNumOne.text);
        UICamera.Click(upgrade.cancelBtn);

        Assert.Null(Program.Find(View + "costTipView"));
        Click(View + "OneKeyStrengthBtn");
        Player.Step(1);  // the cost view's buttons listen from its Start
        Assert.Equal(new[] { "Strengthen Stone", "3", "Fossil I", "3", "Gold", "300" }, new[] { Text(View + "costTipView/cost#0/name"),
            Text(View + "costTipView/cost#0/num"), Text(View + "costTipView/cost#1/name"), Text(View + "costTipView/cost#1/num"),
            Text(View + "costTipView/cost#2/name"), Text(View + "costTipView/cost#2/num") });
        Click(View + "costTipView/OkB");
        Assert.Equal(501, ReadRequest<OneKeyStrengthenRequest>(901).soulDbId);
        Assert.Null(Program.Find(View + "costTipView"));
        Strengthened(2, 2, 3, 4700);
        Reply(2901, new OneKeyStrengthenResponse());
        Assert.Equal("Text #2200: 4\n", Text(View + "resultTipsView/oneKeyStrenthenProLab"));
        Assert.Equal("2", Text(View + "curEquipView/equipGrid/Level"));
        Click(View + "resultTipsView/closeoneKeyStrenthenBtn");

        Click(View + "OneKeyStrengthBtn");
        Assert.Equal("Notice #2097", LastTip());
        Assert.Null(Program.Find(View + "costTipView"));

        Strengthened(2, 20, 3, 4700);
        Click(View + "OneKeyStrengthBtn");
        Player.Step(1);
        Click(View + "costTipView/OkB");
        ReadRequest(901);
        Strengthened(3, 17, 0, 4400);
        Reply(2901, new OneKeyStrengthenResponse());
        Assert.Equal("Text #2200: 2\n", Text(View + "resultTipsView/oneKeyStrenthenProLab"));
        Close();
    }

    // At the table's cap (const 16: level 10) and below Ann's level 12, Aria's blade has no cost row for the next level:
    // the strengthen panel's upgrade button only tips 8156 and sends nothing.
    [Fact]
    public void StrengthenStopsAtTheTablesCap()
    {
        EnterEquipTab(50000, 10, 50, 50);
        Click(View + "curEquipView/strengthBtn");
        MainScene_UpgradeEquipPanel upgrade = (MainScene_UpgradeEquipPanel)Panel(PANEL_ID.MainScene_UpgradeEquipPanel);
        int sent = UnitySingleton<NetworkManager>.Instance.login_channel_unit.preCode;
        UICamera.Click(upgrade.upgradeBtn);
        Assert.Equal("Notice #8156", LastTip());
        Assert.Equal(sent, UnitySingleton<NetworkManager>.Instance.login_channel_unit.preCode);
        Close();
    }
}
