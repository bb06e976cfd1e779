using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// Strengthen equipment, the illustrated book (fashion, avatar), dating, the medical quiz.
public class HeroMoreJobsTests
{
    static CacheUnit Soul(long id, int soulId, int level, int quality, int strength = 0, int deads = 0)
    {
        return new CacheUnit() { optType = 1, soul = new CacheSoul() { id = id, soulId = soulId, level = level, quality = quality, strength = strength, deads = deads, equips = "0,0,0,0,0,0", skill_lv_1 = 1, skill_lv_2 = 1, skill_lv_3 = 1, skill_lv_4 = 1, skill_lv_5 = 1 } };
    }

    const string Book = "MainScene/tujianPanel(Clone)/grid[0]/BookItem";

    // The hub's tujianB opens the book over cfg_soul (owned heroes first, by quality); an owned hero opens its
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

    // The hub's yuehuiB lists the heroes of the intimacy reply (2397); a hero opens its date with a line of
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
        Assert.Null(Program.Find("MainScene/dataPanel(Clone)/gridparent/prefabGo"));  // the item template sits beside the grid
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

    const string Entrance = "MainScene/MedicalEntrancePanel(Clone)";
    const string Medical = "MainScene/MedicalPanel(Clone)";

    static void MedicalList(params OneMedicalInfo[] souls)
    {
        SC_MedicalList list = new SC_MedicalList();
        list.onelist.AddRange(souls);
        Reply(2600, list);
    }

    // The hub's yiliaoB asks for the medical list (600); its reply (2600) opens the entrance on the first
    // hero's four chapters; chapter 1 tells its cfg_medical_story lines, then asks cfg_medicalQuestion's question; the
    // answer (601) and a gold spend (602) raise the rate (2601, 2602) on the bar.
    [Fact]
    public void MedicalQuizTellsTheStoryTakesAnAnswerAndASpend()
    {
        EnterMainScene(new CacheUnit() { optType = 2, roler = new CacheRoler() { gold = 5000 } });
        UICamera.Click(HubButton("yiliaoB"));
        ReadRequest(600);
        MedicalList(new OneMedicalInfo() { soulId = 3101 }, new OneMedicalInfo() { soulId = 5103, rate = 120 });
        Player.Step(2);
        Assert.Equal("hero_frame_limit", Program.Find(Entrance + "/IconGrid/3101").GetComponent<UISprite>().spriteName);
        Assert.Equal("4", Text(Entrance + "/ChapterGrid/MedicalChapterItem3/title"));

        Click(Entrance + "/ChapterGrid/MedicalChapterItem0");
        Player.Step(2);
        Assert.Equal("Captain, my arm still aches after the last sortie.", Text(Medical + "/DecsTxt"));
        Click(Medical + "/TalkBg");
        Assert.Equal("Captain", Text(Medical + "/NameTxt"));
        Click(Medical + "/TalkBg");
        Assert.Equal("Where does it hurt?", Text(Medical + "/DecsTxt"));
        Assert.Equal("Nowhere, really", Text(Medical + "/Middle/answer2"));
        Click(Medical + "/Middle/answer2/1");
        CS_UseAnswer answer = ReadRequest<CS_UseAnswer>(601);
        Assert.Equal(new[] { 3101, 1 }, new[] { answer.soulId, answer.answerIndex });
        Reply(2601, new SC_addRate() { soulId = 3101, rate = 20 });
        Assert.Equal("20/100", Text(Medical + "/top/rateLabel"));
        Assert.Equal("x500", Text(Medical + "/Left/itemPos/0/costNumTxt"));

        Click(Medical + "/Left/itemPos/0");
        CS_UseItem spend = ReadRequest<CS_UseItem>(602);
        Assert.Equal(new[] { 3101, 0 }, new[] { spend.soulId, spend.costItemIndex });
        Reply(2602, new SC_addRate() { soulId = 3101, rate = 40 });
        Player.Step(40);
        Assert.Equal("40/100", Text(Medical + "/top/rateLabel"));
        Close();
    }

    // The rate runs through cfg_medical's chapters (100|100|100 each) to chapter, star and remainder, up to the cured
    // state (4, 3); cleared chapters give their attrNum; a past quiz sits on the second tab, locked; a later chapter does
    // not open; a spend not held offers the shop.
    [Fact]
    public void MedicalRatesChaptersTabsAndCosts()
    {
        EnterMainScene(Item(805, 10103, 2));
        MedicalManager medical = DataPool.medicalManager;
        Assert.Equal(new Vector3(1, 2, 50), medical.GetProgressData(3101, 250));
        Assert.Equal(new Vector3(2, 0, 50), medical.GetProgressData(3101, 350));
        Assert.Equal(new Vector3(4, 3, 100), medical.GetProgressData(3101, 1300));

        UICamera.Click(HubButton("yiliaoB"));
        MedicalList(new OneMedicalInfo() { soulId = 3101, rate = 20, timetype = 0 }, new OneMedicalInfo() { soulId = 5103, rate = 350, timetype = 2 });
        Assert.Equal(1f, medical.GetAttrAddNum(5103));
        Player.Step(2);
        Assert.Null(Program.Find(Entrance + "/IconGrid/5103"));
        Click(Entrance + "/btn_ago");
        Player.Step(1);
        Assert.NotNull(Program.Find(Entrance + "/IconGrid/5103"));
        Assert.Equal("Condition #51887", Text(Entrance + "/ChapterGrid/MedicalChapterItem1/condition2"));
        Click(Entrance + "/btn_now");
        Player.Step(1);

        Click(Entrance + "/ChapterGrid/MedicalChapterItem1");
        Assert.False(Panel(PANEL_ID.MedicalPanel).isVisable);
        Click(Entrance + "/ChapterGrid/MedicalChapterItem0");
        Player.Step(2);
        Assert.Equal("x3", Text(Medical + "/Left/itemPos/1/costNumTxt"));
        Click(Medical + "/Left/itemPos/1");
        Assert.Equal("Not enough to spend. Go to the shop?", Last<ConfirmPanel>().txtDesc.text);
        Close();
    }

    // The strengthen panel as the hero's equipment tab opens it (EquipInfoView's strengthBtn sets the item's dbId).
    static MainScene_UpgradeEquipPanel Strengthen(long itemDbId)
    {
        return (MainScene_UpgradeEquipPanel)GameTools.OpenPanelID(PANEL_ID.MainScene_UpgradeEquipPanel, p => (p as MainScene_UpgradeEquipPanel).itemdbId = itemDbId);
    }

    const string Upgrade = "MainScene/zhuangbeiqianghuav2(Clone)";

    // The Iron Blade (level 1) shows the next level's cfg_equip_strenth cost (2 stones, 200 gold) and, for the
    // ten button, the levels the stock pays in a row (2: stones 5 of 5, fossils 5 of 6); a single strengthen sends 52
    // (type 0), ten sends type 1, and the reply 2052 opens the result panel.
    [Fact]
    public void StrengthenEquipmentOneAndTen()
    {
        EnterMainScene(new CacheUnit() { optType = 2, roler = new CacheRoler() { gold = 5000 } },
            new CacheUnit() { optType = 1, item = new CacheItem() { id = 801, itemId = 10001, num = 1, level = 1 } }, Item(806, 10107, 5), Item(807, 23101, 6));
        MainScene_UpgradeEquipPanel panel = Strengthen(801);
        Assert.True(panel.isVisable);
        Assert.Equal(new[] { "Iron Blade", "5/2", "x200", "6/2", "Text #2044: 2", "5/5", "x500" },
            new[] { panel.nameTxt.text, panel.materialNumOne.text, panel.costGoldOne.text, panel.materialNumOne2.text, panel.btnLab.text, panel.materialNumTen1.text, panel.costGoldTen.text });

        UICamera.Click(panel.upgradeBtn);
        UpEquipLvRequest one = ReadRequest<UpEquipLvRequest>(52);
        Assert.Equal(801, one.id);
        Assert.Equal(0, one.type);
        UICamera.Click(panel.upgradeTenBtn);
        Assert.Equal(1, ReadRequest<UpEquipLvRequest>(52).type);
        Reply(2052, new UpEquipLvResponse() { oldLv = 1, newLv = 3, cost = 500 });
        Player.Step(30);
        Assert.True(Panel(PANEL_ID.MainScene_UpdateEquipConfimPanel).isVisable);
        Close();
    }

    static CacheUnit Equip(long id, int level)
    {
        return new CacheUnit() { optType = 1, item = new CacheItem() { id = id, itemId = 10001, num = 1, level = level } };
    }

    // Too few stones (2 for level 2) or too few of the equipment's second material (23101) give tip 8157 with the
    // count and send nothing; without gold the confirm offers to buy it.
    [Fact]
    public void StrengthenWantsStonesTheSecondMaterialAndGold()
    {
        EnterMainScene(new CacheUnit() { optType = 2, roler = new CacheRoler() { gold = 5000 } }, Equip(801, 1), Equip(802, 0), Item(806, 10107, 1));
        MainScene_UpgradeEquipPanel panel = Strengthen(801);
        Assert.Equal("1/2", panel.materialNumOne.text);
        UICamera.Click(panel.upgradeBtn);
        Assert.Equal("Notice #8157: 2", LastTip());
        UICamera.Click(panel.cancelBtn);
        Assert.False(panel.isVisable);

        panel = Strengthen(802);
        UICamera.Click(panel.upgradeBtn);
        Assert.Equal("Notice #8157: 1", LastTip());
        Singleton<DataPool>.Instance.roleInfo.gold = 50;
        UICamera.Click(panel.upgradeBtn);
        Assert.Equal("Are you sure? #2041", Last<ConfirmPanel>().txtDesc.text);
        Close();
    }

    // Ten at a time stops at cfg_const_client 16's cap (level 10): from level 8 with stock for more, two levels.
    [Fact]
    public void StrengthenTenStopsAtTheConstCap()
    {
        EnterMainScene(new CacheUnit() { optType = 2, roler = new CacheRoler() { gold = 5000 } }, Equip(801, 8), Item(806, 10107, 100), Item(807, 23101, 100));
        MainScene_UpgradeEquipPanel panel = Strengthen(801);
        Assert.Equal(new[] { "Text #2044: 2", "100/19", "x1900" }, new[] { panel.btnLab.text, panel.materialNumTen1.text, panel.costGoldTen.text });
        Close();
    }

    // Below role level 3 the hub's yuehuiB and below 5 its yiliaoB only give their tips; a medical list nobody asked
    // for (the hub's own 600 at login) fills the data and opens nothing.
    [Fact]
    public void DatingAndMedicalWaitForTheRoleLevel()
    {
        EnterMainScene(new CacheUnit() { optType = 2, roler = new CacheRoler() { level = 2 } });
        UICamera.Click(HubButton("yuehuiB"));
        Assert.Equal("Level 3 Enable the Date", LastTip());
        Assert.False(Panel(PANEL_ID.BookDataPanel).isVisable);
        UICamera.Click(HubButton("yiliaoB"));
        Assert.Equal("Level 5 enables Psycho Link", LastTip());
        Assert.False(DataPool.medicalManager.questOpenPanel);

        MedicalList(new OneMedicalInfo() { soulId = 3101, rate = 20 });
        Assert.Equal(20, DataPool.medicalManager.GetSoulMedicalData(3101).rate);
        Assert.False(Panel(PANEL_ID.MedicalEntrancePanel).isVisable);
        Close();
    }
}
