using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// Jobs 12-16 of issue 18: the heroine panels from the hub's jiniangB, with the replies fed as the server sends them.
public class HeroJobsTests
{
    const string Souls = "MainScene/jiniangjiemian(Clone)/soulGrid/";
    const string Detail = "MainScene/jiniangshuxingjiemian(Clone)/";

    static CacheUnit Soul(long id, int soulId, int level, int quality, string equips = "0,0,0,0,0,0")
    {
        return new CacheUnit() { optType = 1, soul = new CacheSoul() { id = id, soulId = soulId, level = level, quality = quality, equips = equips,
            skill_lv_1 = 1, skill_lv_2 = 1, skill_lv_3 = 1, skill_lv_4 = 1, skill_lv_5 = 1 } };
    }

    static CacheUnit Item(long id, int itemId, int num, long owner = 0)
    {
        return new CacheUnit() { optType = 1, item = new CacheItem() { id = id, itemId = itemId, num = num, ownerId = owner } };
    }

    // Ann with gold, Aria (3101, quality 2, level 10) and Brina (5103, quality 1, level 8); fragments: 15 of Aria's,
    // 45 of Dora's (1205, needs 40), 25 of Brina's; five small EXP potions.
    static MainUI EnterWithHeroes(int gold = 5000)
    {
        return EnterMainScene(new CacheUnit() { optType = 1, roler = new CacheRoler() { nickname = "Ann", level = 12, vipLv = 3, gold = gold } },
            Soul(501, 3101, 10, 2), Soul(502, 5103, 8, 1),
            Item(802, 10201, 15), Item(803, 10204, 45), Item(804, 20201, 5), Item(806, 10202, 25));
    }

    static string Text(string path)
    {
        return Program.Find(path).GetComponent<UILabel>().text;
    }

    static void OpenHero(string soulId)
    {
        UICamera.Click(HubButton("jiniangB"));
        Player.Step(2);
        Click(Souls + soulId);
        Player.Step(2);
    }

    // Job 12: jiniangB lists the heroine who can be built first, then the owned ones; a filter keeps one type; the
    // build asks for the gold, sends 57 and the reply (after the cache adds her) shows her and lists her as owned.
    [Fact]
    public void SoulPanelListsHeroesAndBuildsOneFromFragments()
    {
        EnterWithHeroes();
        UICamera.Click(HubButton("jiniangB"));
        Player.Step(2);
        Assert.True(Panel(PANEL_ID.MainScene_SoulPanel).isVisable);
        Assert.Equal("45/40", Text(Souls + "1205/progressLabel"));
        Assert.Equal("Lv10", Text(Souls + "3101/leveltxt"));
        Assert.Equal("Lv8", Text(Souls + "5103/leveltxt"));
        Assert.Null(Program.Find(Souls + "6202"));  // neither owned nor enough fragments
        Assert.Null(Program.Find(Souls + "jiniang"));  // the slots past the list are hidden

        Click("MainScene/jiniangjiemian(Clone)/Pistoler");  // type 4: Brina only
        Assert.NotNull(Program.Find(Souls + "5103"));
        Assert.Null(Program.Find(Souls + "3101"));
        Assert.Null(Program.Find(Souls + "1205"));
        Click("MainScene/jiniangjiemian(Clone)/Sniper");  // type 6: Dora and Aria
        Assert.NotNull(Program.Find(Souls + "1205"));
        Assert.NotNull(Program.Find(Souls + "3101"));
        Assert.Null(Program.Find(Souls + "5103"));
        Click("MainScene/jiniangjiemian(Clone)/All");

        Click(Souls + "1205");
        Player.Step(1);
        Assert.Equal("Are you sure? #8135: 4000", Last<ConfirmPanel>().txtDesc.text);
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        Assert.Equal(1205, ReadRequest<CreateSoulRequest>(57).soulId);

        CacheResponse added = new CacheResponse();
        added.cache.Add(Soul(503, 1205, 1, 4));
        Reply(2015, added);
        Reply(2057, new CreateSoulResponse());
        Player.Step(2);
        Assert.Equal("Dora", Text("MainScene/GetSoulPanel(Clone)/nameText"));
        Assert.Equal("Lv1", Text(Souls + "1205/leveltxt"));
        Close();
    }

    // Without the gold of compose_gold the build offers the gold purchase (2041) and sends nothing.
    [Fact]
    public void BuildWithoutGoldOffersToBuyGold()
    {
        EnterWithHeroes(gold: 100);
        UICamera.Click(HubButton("jiniangB"));
        Player.Step(2);
        Click(Souls + "1205");
        Player.Step(1);
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        Player.Step(1);
        Assert.Equal("Are you sure? #2041", Last<ConfirmPanel>().txtDesc.text);
        Assert.Equal(0, ((MainScene_SoulPanel)Panel(PANEL_ID.MainScene_SoulPanel)).nowCreateSoul);
        Close();
    }
}
