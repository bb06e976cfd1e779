using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// Jobs 17-20 of issue 19: strengthen equipment, the illustrated book (fashion, avatar), dating, the medical quiz.
public class HeroMoreJobsTests
{
    static CacheUnit Soul(long id, int soulId, int level, int quality, int strength = 0, int deads = 0)
    {
        return new CacheUnit() { optType = 1, soul = new CacheSoul() { id = id, soulId = soulId, level = level, quality = quality, strength = strength, deads = deads, equips = "0,0,0,0,0,0", skill_lv_1 = 1, skill_lv_2 = 1, skill_lv_3 = 1, skill_lv_4 = 1, skill_lv_5 = 1 } };
    }

    const string Book = "MainScene/tujianPanel(Clone)/grid[0]/BookItem";

    // Job 18: the hub's tujianB opens the book over cfg_soul (owned heroes first, by quality); an owned hero opens its
    // detail, whose shezhiB asks to set it as avatar (18), and the reply 2018 gives tip 8107.
    [Fact]
    public void BookOpensAHeroAndSetsItAsAvatar()
    {
        EnterMainScene(Soul(501, 3101, 10, 2), Soul(503, 6202, 5, 1));
        UICamera.Click(HubButton("tujianB"));
        Player.Step(2);
        BookPanel book = (BookPanel)Panel(PANEL_ID.BookPanel);
        Assert.True(book.isVisable);
        Assert.Equal(new[] { 3101, 6202, 5103, 1205 }, book.model.souls.GetRange(0, 4).ConvertAll(s => s.soulId).ToArray());
        Assert.Equal("Lv10", Program.Find(Book + "#0/leveltxt").GetComponent<UILabel>().text);
        Assert.Equal("0/40", Program.Find(Book + "#3/progressLabel").GetComponent<UILabel>().text);

        Click(Book + "#0");
        BookSoulDetialPanel detail = (BookSoulDetialPanel)Panel(PANEL_ID.BookSoulDetialPanel);
        Assert.True(detail.isVisable);
        Assert.Equal("Aria", detail.name.text);
        Assert.Equal(0.8f, detail.meshCtor2.model.factors[0], 3);
        Click("MainScene/rolePanel(Clone)/left/shezhiB");
        Assert.Equal(501, ReadRequest<ChangeAvatarRequest>(18).rsId);
        Reply(2018, new ChangeAvatarRequest());
        Assert.Equal("Notice #8107", LastTip());
        Close();
    }

    // The outfit tabs open by the hero's strength (tab 2 at 1, tab 3 at 2: tip 51874 below it); the fashion switch
    // sends 56 only for a hero at cfg_soul's fashion_restrict_lv (30) and deads (3); a book filter lists one type.
    [Fact]
    public void OutfitTabsAndTheFashionSwitchFollowStrengthLevelAndDeads()
    {
        EnterMainScene(Soul(501, 3101, 10, 2, 1), Soul(502, 5103, 30, 1, 0, 3));
        UICamera.Click(HubButton("tujianB"));
        Player.Step(2);
        Click("MainScene/tujianPanel(Clone)/Sprite/Grid/bujizhan");
        BookPanel book = (BookPanel)Panel(PANEL_ID.BookPanel);
        Assert.Equal(new[] { 5103 }, book.model.souls.ConvertAll(s => s.soulId).ToArray());
        Click("MainScene/tujianPanel(Clone)/Sprite/Grid/all");
        Player.Step(2);

        Click(Book + "#0");
        Assert.True(Panel(PANEL_ID.BookSoulDetialPanel).isVisable);
        Click("MainScene/rolePanel(Clone)/left/TabBtns/btn_2");
        Assert.Equal(1, UILiHuiManager.Instance.GetHeroSelectFashion(3101));
        Click("MainScene/rolePanel(Clone)/left/TabBtns/btn_3");
        Assert.Equal("Notice #51874", LastTip());
        Assert.Equal(1, UILiHuiManager.Instance.GetHeroSelectFashion(3101));
        Click("MainScene/rolePanel(Clone)/switch_btn");
        Click("MainScene/rolePanel(Clone)/fanghui/fanghuiB");
        Player.Step(2);

        Click(Book + "#1");
        Click("MainScene/rolePanel(Clone)/fangda");
        Assert.True(Panel(PANEL_ID.BookSoulBreatkDetialPanel).isVisable);
        Click("MainScene/photograpPanel(Clone)/baoyiB");
        Assert.Equal(502, ReadRequest<FashionSoulRequest>(56).rsId);
        Close();
    }
}
