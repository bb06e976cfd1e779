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

    static CacheUnit Item(long id, int itemId, int num)
    {
        return new CacheUnit() { optType = 1, item = new CacheItem() { id = id, itemId = itemId, num = num } };
    }

    static void Intimacy(params IntimacySoulInfo[] souls)
    {
        AppointmentInfoResponse info = new AppointmentInfoResponse() { result = 1 };
        info.intimacysoulinfo.AddRange(souls);
        Reply(2397, info);
    }

    const string Date = "MainScene/datadetailPanel(Clone)";

    static string Text(string path)
    {
        return Program.Find(path).GetComponent<UILabel>().text;
    }

    // Job 19: the hub's yuehuiB lists the heroes of the intimacy reply (2397); a hero opens its date with a line of
    // cfg_date_dialogue; a gift (398) raises intimacy (2398), and at cfg_date_soul's 100 the next level unlocks for one
    // 10103 (399, 2399).
    [Fact]
    public void DatingGivesAGiftAndUnlocksTheNextLevel()
    {
        EnterMainScene(Item(803, 32106, 1), Item(805, 10103, 2));
        Intimacy(new IntimacySoulInfo() { soul_id = 3101, intimacy = 80, intimacy_lv = 1 }, new IntimacySoulInfo() { soul_id = 5103, intimacy_lv = 1 });
        UICamera.Click(HubButton("yuehuiB"));
        Player.Step(2);
        Assert.Equal("Brina", Text("MainScene/dataPanel(Clone)/gridparent/5103/name"));
        Click("MainScene/dataPanel(Clone)/gridparent/3101");
        Player.Step(5);
        Assert.Equal("80/100", Text(Date + "/LeftPanel/sliderbg/Label_Score"));
        Assert.Contains(Text(Date + "/LeftPanel/levelbg/dialog/dialogLabel"), new[] { "Nice to see you, captain.", "Shall we walk along the pier?" });

        Click(Date + "/item1");
        UseIntimacyItemRequest gift = ReadRequest<UseIntimacyItemRequest>(398);
        Assert.Equal(new[] { 3101, 32106, 1 }, new[] { gift.soul_id, gift.item_id, gift.item_num });
        Reply(2398, new UseIntimacyItemResponse() { result = 1, soul_id = 3101, item_id = 32106, intimacy = 100 });
        Player.Step(40);
        Assert.Equal("100/100", Text(Date + "/LeftPanel/sliderbg/Label_Score"));

        Click(Date + "/level2");
        Assert.Equal("x1", Text(Date + "/jiesuo/bg/itembg/costNum"));
        Click(Date + "/useritem");
        UnLockIntimacyLvRequest unlock = ReadRequest<UnLockIntimacyLvRequest>(399);
        Assert.Equal(new[] { 3101, 2 }, new[] { unlock.soul_id, unlock.intimacy_lv });
        Reply(2399, new UnLockIntimacyLvResponse() { result = 1, intimacy_lv = 2, intimacy = 100 });
        Assert.Equal("Unlocked.", LastTip());
        Assert.Equal("Intimacy Lv 2", Text(Date + "/LeftPanel/sliderbg/leveltext"));
        Assert.Equal("100/200", Text(Date + "/LeftPanel/sliderbg/Label_Score"));
        Close();
    }

    // A stack of gifts opens the count dialog at the items needed to fill the level (100 lacking at 50 each: 2 of 4);
    // levels unlock only one after another and with the intimacy full; a gift or unlock item not held offers the shop.
    [Fact]
    public void DatingGiftCountsAndUnlockRules()
    {
        EnterMainScene(Item(804, 32206, 4));
        Intimacy(new IntimacySoulInfo() { soul_id = 3101, intimacy_lv = 1 });
        UICamera.Click(HubButton("yuehuiB"));
        Player.Step(2);
        Click("MainScene/dataPanel(Clone)/gridparent/3101");
        Click(Date + "/level3");
        Assert.Equal("Unlock the level before it first.", LastTip());
        Click(Date + "/level2");
        Assert.Equal("Not enough intimacy to unlock this level.", LastTip());
        Click(Date + "/item1");
        Assert.Equal("Not enough items. Go to the shop?", Last<ConfirmPanel>().txtDesc.text);

        Click(Date + "/item2");
        Assert.Equal("2", Text(Date + "/useall/panelFrameBg/exchangeStrip/exchangeNum"));
        Click(Date + "/reduceNumBtn");
        Click(Date + "/useritemBtn");
        UseIntimacyItemRequest gift = ReadRequest<UseIntimacyItemRequest>(398);
        Assert.Equal(new[] { 32206, 1 }, new[] { gift.item_id, gift.item_num });
        Reply(2398, new UseIntimacyItemResponse() { result = 1, soul_id = 3101, item_id = 32206, intimacy = 100 });
        Click(Date + "/item2");
        Assert.Equal("Intimacy is full: unlock the next level.", LastTip());
        Click(Date + "/level2");
        Click(Date + "/useritem");
        Assert.Equal(2, Singleton<SceneMgr>.Instance.current.GetComponentsInChildren<ConfirmPanel>().Length);
        Close();
    }
}
