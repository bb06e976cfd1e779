using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// Buy energy and gold, energy potions, the profile, the bag's use, combine, exchange and sale.
public class RoleBagJobsTests
{
    static CacheUnit Item(long id, int itemId, int num)
    {
        return new CacheUnit() { optType = 1, item = new CacheItem() { id = id, itemId = itemId, num = num } };
    }

    // Role Ann (VIP 3: 6 energy and 8 gold buys a day) with the buys left today and her diamonds.
    static CacheUnit BuysLeft(int energy, int gold, int diamond)
    {
        return new CacheUnit() { optType = 2, roler = new CacheRoler() { energyBuyNum = energy, goldBuyNum = gold, diamond = diamond } };
    }

    // The confirm panel just opened, once a frame has run its Start (which hooks its buttons).
    static ConfirmPanel LastConfirm()
    {
        Player.Step();
        return Last<ConfirmPanel>();
    }

    static GameObject Named(GameObject[] objects, string name)
    {
        return System.Array.Find(objects, b => b.name == name);
    }

    // With potions held, the money panel's energy button offers them first; a potion is used (32 -> 2032),
    // then energy is bought with diamonds at the cost of cfg_buy_energy's next row (12 -> 2012), then gold (16 -> 2016);
    // the cache that follows refreshes the money panel.
    [Fact]
    public void MoneyPanelBuysEnergyAndGoldAndUsesAPotion()
    {
        EnterMainScene(Item(804, 12501, 2), Item(805, 12503, 1), BuysLeft(4, 5, 300));
        PanelUnit money = Panel(PANEL_ID.MainScene_MoneyPanel);
        UICamera.Click(Btn(money, "goumaiEnergy"));
        Player.Step();
        UseEneryPanel potions = Last<UseEneryPanel>();
        Assert.Equal(new[] { "2", "0", "1" }, System.Array.ConvertAll(potions.labEnerys, l => l.text));

        UICamera.Click(Named(potions.btns, "smallEnery"));
        UseEnergyDrugRequest use = ReadRequest<UseEnergyDrugRequest>(32);
        Assert.Equal(804, use.id);
        Assert.Equal(1, use.num);
        Reply(2032, new UseEnergyDrugResponse() { reward = new CommonReward() { energy = 30 } });
        Assert.Equal("Got 30 energy.", LastTip());

        UICamera.Click(Named(potions.btns, "buyBtnBg"));
        ConfirmPanel confirm = LastConfirm();
        Assert.Equal("Spend 60 diamonds for 60 energy?\nBought today: 2/6", confirm.txtDesc.text);
        UICamera.Click(confirm.btnOK);
        ReadRequest(12);
        Reply(2012, new BuyEnergyResponse() { num = 60 });
        Assert.Equal("Got 60 energy.", LastTip());

        // Gold: 3 bought of 8, so min(3 * 5 + 10, 50) = 25 diamonds for const 13's 1000 gold.
        UICamera.Click(Btn(money, "goumaiMony"));
        confirm = LastConfirm();
        Assert.Equal("Spend 25 diamonds for 1000 gold?\nBought today: 3/8", confirm.txtDesc.text);
        UICamera.Click(confirm.btnOK);
        ReadRequest(16);
        Reply(2016, new BuyGoldResponse() { num = 1000, multi = 2 });
        Assert.Equal("Got 2000 gold (x2).", LastTip());

        CacheResponse cache = new CacheResponse();
        cache.cache.Add(new CacheUnit() { optType = 2, roler = new CacheRoler() { energy = 150, gold = 7000, diamond = 215 } });
        Reply(2015, cache);
        Assert.Equal(new[] { "150/72", "7000", "215" },
            new[] { money.basePanel.label[0].text, money.basePanel.label[1].text, money.basePanel.label[2].text });
        Close();
    }

    // The buy rules: no potion held -> straight to the diamond offer; a potion slot at 0 -> tip 3042; no buys left
    // -> tip 2140; too few diamonds -> the buy-diamonds confirm for energy and for gold.
    [Fact]
    public void BuyRulesTipsAndTooFewDiamonds()
    {
        EnterMainScene(Item(805, 12503, 1), BuysLeft(0, 8, 0));
        PanelUnit money = Panel(PANEL_ID.MainScene_MoneyPanel);
        UICamera.Click(Btn(money, "goumaiEnergy"));
        Player.Step();
        UseEneryPanel potions = Last<UseEneryPanel>();
        UICamera.Click(Named(potions.btns, "middleEnery"));
        Assert.Equal("You hold none of this potion.", LastTip());

        // All 6 bought: row 7 costs 140 of Ann's 0 diamonds.
        UICamera.Click(Named(potions.btns, "buyBtnBg"));
        Assert.Equal("Not enough diamonds:\n140 needed. Buy some?", Last<ConfirmPanel>().txtDesc.text);
        UICamera.Click(LastConfirm().btnCancel);
        Player.Step();

        CacheResponse cache = new CacheResponse();
        cache.cache.Add(new CacheUnit() { optType = 2, roler = new CacheRoler() { diamond = 500 } });
        Reply(2015, cache);
        GameTools.BuyEnergyByDiamond();
        UICamera.Click(LastConfirm().btnOK);
        Assert.Equal("No energy buys left today.", LastTip());

        // Gold: none bought yet costs const 104 (10) diamonds; with 5 diamonds the buy-diamonds offer shows.
        cache = new CacheResponse();
        cache.cache.Add(new CacheUnit() { optType = 2, roler = new CacheRoler() { diamond = 5 } });
        Reply(2015, cache);
        UICamera.Click(Btn(money, "goumaiMony"));
        Assert.Equal("Not enough diamonds: 10 needed. Buy some?", Last<ConfirmPanel>().txtDesc.text);
        Assert.Equal(50, DataPool.DiamondUse_OnBuyGold(20));
        Close();
    }

    // The bag opens on its items tab with the gift (10106, use_type 1) and a small potion; a frame runs the rows' spawn.
    static MainScene_ItemPanel OpenBag()
    {
        EnterMainScene(Item(803, 10106, 3), Item(804, 12501, 2));
        DataPool.Instance.itemsDic[803].sellPrice = 300;
        UICamera.Click(HubButton("genakuB"));
        Player.Step(3);
        return (MainScene_ItemPanel)Panel(PANEL_ID.MainScene_ItemPanel);
    }

    static BagItem Cell(MainScene_ItemPanel items, int itemId)
    {
        return items.bagItems.Find(b => b.model.itemId == itemId);
    }

    // The bag's items tab selects the gift; its use button opens the use dialog at the full count, one less is
    // used (30 -> 2030), the dialog closes with tip 8141.
    [Fact]
    public void BagUsesTheSelectedItem()
    {
        MainScene_ItemPanel items = OpenBag();
        Assert.Equal(2, items.bagItems.Count);
        UICamera.Click(Cell(items, 10106).gameObject);
        Assert.Equal(new[] { "Supply Gift", "Held: 3", "Sells for 300" },
            new[] { items.basePanel.label[0].text, items.basePanel.label[1].text, items.basePanel.label[3].text });
        UICamera.Click(Btn(items, "shiyongB"));
        MainScene_UseConfirmPanel use = (MainScene_UseConfirmPanel)Panel(PANEL_ID.MainScene_UseConfirmPanel);
        Assert.True(use.isVisable);
        Assert.Equal("3", use.curUseNum.text);
        Assert.Equal("Use up to 3", use.maxUseNumLabel.text);
        UICamera.Click(use.reduceNumBtn);
        UICamera.Click(use.btnOK);
        UseItemRequest request = ReadRequest<UseItemRequest>(30);
        Assert.Equal(803, request.id);
        Assert.Equal(2, request.num);
        Reply(2030, new UseItemResponse() { reward = new CommonReward() { gold = 1000 } });
        Assert.Equal("Item used.", LastTip());
        Assert.False(use.isVisable);
        Close();
    }

    // The sell dialog prices count x cfg_item.sell_price as the count changes, sends the item and count
    // (31 -> 2031) and tips count x the cached sell price.
    [Fact]
    public void BagSellsTheSelectedItem()
    {
        MainScene_ItemPanel items = OpenBag();
        UICamera.Click(Cell(items, 10106).gameObject);
        UICamera.Click(Btn(items, "chushouB"));
        MainScene_SellItemPanel sell = (MainScene_SellItemPanel)Panel(PANEL_ID.MainScene_SellItemPanel);
        Assert.Equal("Sells for 900 gold", sell.sellLabel.text);
        UICamera.Click(sell.reduceNumBtn);
        Assert.Equal("Sells for 600 gold", sell.sellLabel.text);
        UICamera.Click(sell.btnOK);
        SellItemRequest request = ReadRequest<SellItemRequest>(31);
        Assert.Equal(803, request.item[0].id);
        Assert.Equal(2, request.item[0].num);
        Reply(2031, new SellItemResponse() { gold = 600 });
        Assert.Equal("Sold for 600 gold.", LastTip());
        Assert.False(sell.isVisable);
        Close();
    }

    // The tab's rules: a potion (use_type 0) cannot be used, so its use button opens nothing; the count stays between
    // 1 and the count held; the slider sets the count by its share of the count held.
    [Fact]
    public void BagUseButtonAndCountLimits()
    {
        MainScene_ItemPanel items = OpenBag();
        UICamera.Click(Cell(items, 12501).gameObject);
        Assert.Equal("Small Energy Potion", items.basePanel.label[0].text);
        UICamera.Click(Btn(items, "shiyongB"));
        Assert.False(Panel(PANEL_ID.MainScene_UseConfirmPanel).isVisable);

        UICamera.Click(Cell(items, 10106).gameObject);
        UICamera.Click(Btn(items, "shiyongB"));
        MainScene_UseConfirmPanel use = (MainScene_UseConfirmPanel)Panel(PANEL_ID.MainScene_UseConfirmPanel);
        UICamera.Click(use.addNumBtn);
        Assert.Equal("3", use.curUseNum.text);
        for (int i = 0; i < 4; i++) UICamera.Click(use.reduceNumBtn);
        Assert.Equal("1", use.curUseNum.text);
        use.useSlider.value = 0.5f;
        use.scrollChange();
        Assert.Equal("2", use.curUseNum.text);
        Close();
    }

    // The profile as the login cache gives it: Ann, with the gift-code button open, and the renames and diamonds given.
    static SetPanel OpenProfile(int changeNames, int diamond)
    {
        CacheRoler ann = new CacheRoler() { nickname = "Ann", level = 12, vipLv = 3, diamond = diamond, change_names = changeNames };
        ann.exchange_code_is_open = new ExchangeCodeState() { exchange_code_state = 1 };
        EnterMainScene(new CacheUnit() { optType = 1, roler = ann });
        UICamera.Click(HubButton("settingB"));
        Player.Step();
        return Last<SetPanel>();
    }

    static SetNamePanel OpenRename(SetPanel profile)
    {
        UICamera.Click(profile.modifyNameBtn);
        Player.Step();
        return Last<SetNamePanel>();
    }

    // The profile shows Ann; a name holding a word of cfg_ngword is refused with tip 8115, a clean one is sent
    // (17), the cache renames the role and 2017 closes the dialog and refreshes the profile; a 16-character gift code
    // is sent (14) and 2014 tips 2121.
    [Fact]
    public void ProfileRenamesTheRoleAndUsesAGiftCode()
    {
        SetPanel profile = OpenProfile(0, 0);
        Assert.Equal("Ann", profile.nameTxt.text);
        Assert.True(profile.ExchangeBtn.activeSelf);
        SetNamePanel rename = OpenRename(profile);
        Assert.Equal("Commander", rename.nameTxt.text);
        rename.nameTxt.text = "MyBadWord2Ship";
        UICamera.Click(rename.okBtn1);
        Assert.Equal("The name holds a word that is not allowed.", LastTip());

        rename.nameTxt.text = "CaptainWren";
        UICamera.Click(rename.okBtn1);
        Assert.Equal("CaptainWren", ReadRequest<ChangeNameRequest>(17).nickname);
        CacheResponse cache = new CacheResponse();
        cache.cache.Add(new CacheUnit() { optType = 2, roler = new CacheRoler() { nickname = "CaptainWren" } });
        Reply(2015, cache);
        Reply(2017, new ChangeNameResponse());
        Assert.Equal("CaptainWren", profile.nameTxt.text);
        Player.Step();
        Assert.True(rename == null);

        UICamera.Click(profile.ExchangeBtn);
        Player.Step();
        ExchangePanel code = Last<ExchangePanel>();
        code.passTxt.text = "HARBOR2026GIFT01";
        UICamera.Click(code.okBtn);
        Assert.Equal("HARBOR2026GIFT01", ReadRequest<UseCdkeyRequest>(14).cdkey);
        Reply(2014, new ExchangeCodeState() { exchange_code_state = 1 });
        Assert.Equal("Gift code accepted.", LastTip());
        Player.Step();
        Assert.True(code == null);
        Close();
    }

    // The rename and gift-code rules: a random name joins one name of each cfg_random_name pool; over 30 UTF-8 bytes
    // is tip 2122; from the third rename on, too few diamonds for const 85 offers diamonds, enough asks for the price;
    // a gift code of another length is tip 62.
    [Fact]
    public void RenameAndGiftCodeRules()
    {
        SetPanel profile = OpenProfile(3, 0);
        SetNamePanel rename = OpenRename(profile);
        Assert.Equal("Ann", rename.nameTxt.text);
        UICamera.Click(rename.randomBtn);
        Assert.Matches("^(Ash|Birch|Cedar|Dale|Elm|Fern)(Storm|Tide|Gale)·(Wren|Lark|Finch)$", rename.nameTxt.text);

        rename.nameTxt.text = "CaptainWrenOfTheNorthernHarbor1";
        UICamera.Click(rename.okBtn1);
        Assert.Equal("Not enough diamonds. Buy some?", LastConfirm().txtDesc.text);
        CacheResponse cache = new CacheResponse();
        cache.cache.Add(new CacheUnit() { optType = 2, roler = new CacheRoler() { diamond = 1000 } });
        Reply(2015, cache);
        UICamera.Click(rename.okBtn1);
        ConfirmPanel price = LastConfirm();
        Assert.Equal("Renaming costs 100 diamonds. Go on?", price.txtDesc.text);
        UICamera.Click(price.btnOK);
        Assert.Equal("The name is too long.", LastTip());

        UICamera.Click(profile.ExchangeBtn);
        Player.Step();
        ExchangePanel code = Last<ExchangePanel>();
        code.passTxt.text = "ABC123";
        UICamera.Click(code.okBtn);
        Assert.Equal("A gift code has 16 characters.", LastTip());
        Close();
    }

    // Combine: the fragments tab selects 25 blade fragments (10 make one, value2's num); the combine dialog
    // counts whole items and moves by 10, the slider rounds down to whole items, and the fragments are sent (30);
    // 2030 tips 8142 and closes it.
    [Fact]
    public void FragmentsCombineInWholeItems()
    {
        EnterMainScene(Item(806, 18001, 25));
        UICamera.Click(HubButton("genakuB"));
        UICamera.Click(Btn(Panel(PANEL_ID.MainScene_BagPanel), "bujian"));
        Player.Step(3);
        MainScene_FrgmentPanel fragments = (MainScene_FrgmentPanel)Panel(PANEL_ID.MainScene_FrgmentPanel);
        Assert.Equal(new[] { "Blade Fragment", "Held: 25" }, new[] { fragments.basePanel.label[0].text, fragments.basePanel.label[1].text });
        Assert.True(fragments.hechengBtn.gameObject.activeSelf);
        UICamera.Click(fragments.hechengBtn.gameObject);
        MainScene_HeChengConfirmPanel combine = (MainScene_HeChengConfirmPanel)Panel(PANEL_ID.MainScene_HeChengConfirmPanel);
        Assert.Equal("2", combine.curUseNum.text);
        UICamera.Click(combine.reduceNumBtn);
        Assert.Equal(10, combine.model.useNum);
        UICamera.Click(combine.reduceNumBtn);
        Assert.Equal(10, combine.model.useNum);
        combine.useSlider.value = 0.9f;
        Assert.Equal(20, combine.model.useNum);
        UICamera.Click(combine.btnOK);
        UseItemRequest request = ReadRequest<UseItemRequest>(30);
        Assert.Equal(806, request.id);
        Assert.Equal(20, request.num);
        Reply(2030, new UseItemResponse());
        Assert.Equal("Combined.", LastTip());
        Assert.False(combine.isVisable);
        Close();
    }

    // Resolve: the equipment tab's resolve panel refuses an empty pick (tip 8143), a quality button picks every
    // piece of that quality and a tap one more; the labels count them by quality and add their metal; Resolve sends
    // each once (31) and 2031 tips the metal gained and clears the pick.
    [Fact]
    public void EquipmentResolvesByQualityAndByHand()
    {
        CacheUnit cloth = Item(807, 10002, 1), shield = Item(808, 10003, 1);
        cloth.item.sellPrice = 15;
        shield.item.sellPrice = 25;
        EnterMainScene(cloth, shield);
        UICamera.Click(HubButton("genakuB"));
        UICamera.Click(Btn(Panel(PANEL_ID.MainScene_BagPanel), "zhuangbei"));
        Player.Step();
        UICamera.Click(Btn(Panel(PANEL_ID.MainScene_EquipPanel), "chushouB"));
        Player.Step();
        EquipResolvePanel resolve = (EquipResolvePanel)Panel(PANEL_ID.Equip_ResolvePanel);
        UICamera.Click(Btn(resolve, "Resolve"));
        Assert.Equal("Pick equipment to break down first.", LastTip());

        UICamera.Click(Btn(resolve, "white"));
        Assert.Equal(new[] { "1", "0", "15" }, new[] { resolve.whiteLab.text, resolve.greenLab.text, resolve.alloyLab.text });
        EquipItem picked = System.Array.Find(resolve.mRoot.GetComponentsInChildren<EquipItem>(), e => e.model.id == 808);
        for (long id = 1; id < 10; id++) Singleton<PackageModel>.Instance.resolvePack.Add(id, cloth.item);
        UICamera.Click(picked.gameObject);  // const 32 caps the pick at 10, a tap as a quality button
        Assert.Equal("Notice #8146", LastTip());
        for (long id = 1; id < 10; id++) Singleton<PackageModel>.Instance.resolvePack.Remove(id);
        UICamera.Click(picked.gameObject);
        Assert.Equal(new[] { "1", "1", "40" }, new[] { resolve.whiteLab.text, resolve.greenLab.text, resolve.alloyLab.text });

        UICamera.Click(Btn(resolve, "Resolve"));
        SellItemRequest request = ReadRequest<SellItemRequest>(31);
        Assert.Equal(new long[] { 807, 808 }, request.item.ConvertAll(u => u.id).ToArray());
        Assert.All(request.item, u => Assert.Equal(1, u.num));
        Reply(2031, new SellItemResponse() { gundam_metal = 40 });
        Assert.Equal("Broken down for 40 metal.", LastTip());
        Assert.Empty(Singleton<PackageModel>.Instance.resolvePack);
        Close();
    }

    // Equipment tab: a piece whose unit types (cfg_item value2) are empty, the upgrade part 10005, is selected
    // and its detail is filled whole: no unit types, its level limit (value1, 0) and its sell price.
    [Fact]
    public void EquipmentTabShowsAPieceWithoutUnitTypes()
    {
        CacheUnit part = Item(809, 10005, 1);
        part.item.sellPrice = 15;
        EnterMainScene(part);
        UICamera.Click(HubButton("genakuB"));
        UICamera.Click(Btn(Panel(PANEL_ID.MainScene_BagPanel), "zhuangbei"));
        Player.Step();
        MainScene_EquipPanel equip = (MainScene_EquipPanel)Panel(PANEL_ID.MainScene_EquipPanel);
        Assert.Equal(new[] { "Upgrade Part", "", "0", "Sells for 15" }, new[] { equip.curSelecItemNameLabel.text,
            equip.curSelecItemBingZhongLabel.text, equip.curSelecItemLimitLevelLabel.text, equip.curSelecItemPriceLabel.text });
        Close();
    }

    // Head frame: the avatar button asks for the frame list (13); 2013 lists the frames of cfg_headframe that
    // it names, a frame short of its max_num locked; wearing an owned one sends it (18), and after the cache's new
    // frame 2018 marks it worn.
    [Fact]
    public void ProfileListsAndWearsHeadFrames()
    {
        SetPanel profile = OpenProfile(0, 0);
        UICamera.Click(profile.changeHead);
        Player.Step();
        ReadRequest(13);
        GetHeadframesResponse frames = new GetHeadframesResponse();
        frames.unit.Add(new TaskUnit() { id = 1, num = 1, max_num = 1 });
        frames.unit.Add(new TaskUnit() { id = 2, num = 3, max_num = 3 });
        frames.unit.Add(new TaskUnit() { id = 3, num = 1, max_num = 5 });
        Reply(2013, frames);
        Player.Step();
        touxiangtiaoK[] rows = Last<TouxiangtihuanPanel>().grid.GetComponentsInChildren<touxiangtiaoK>();
        Assert.Equal(new[] { "Headframe 1", "Headframe 2", "Headframe 3" }, System.Array.ConvertAll(rows, r => r.kuanName.text));
        Assert.True(rows[2].goLock.activeSelf);
        Assert.False(rows[2].usebutton.activeSelf);

        UICamera.Click(rows[1].usebutton);
        Assert.Equal(2, ReadRequest<ChangeAvatarRequest>(18).headframe);
        CacheResponse cache = new CacheResponse();
        cache.cache.Add(new CacheUnit() { optType = 2, roler = new CacheRoler() { headframe = 2 } });
        Reply(2015, cache);
        UnitySingleton<LoginNetLogicHandler>.Instance.HandleLogic(2018, 0, new byte[0]);  // an empty reply
        Assert.True(rows[1].usedbutton.activeSelf);
        Assert.False(rows[1].usebutton.activeSelf);
        Assert.True(rows[0].usebutton.activeSelf);
        Close();
    }

    // Exchange: on the drawings tab a fragment without use_type cannot be exchanged; the green scroll trades at
    // const 56's rate (1:2) for const 54's item, the count kept between 1 and the scrolls held; it is sent (30) and
    // 2030 tips the items gained.
    [Fact]
    public void DrawingsExchangeAtTheirQualitysRate()
    {
        EnterMainScene(Item(802, 10201, 15), Item(809, 18101, 8));
        UICamera.Click(HubButton("genakuB"));
        UICamera.Click(Btn(Panel(PANEL_ID.MainScene_BagPanel), "tuzhi"));
        Player.Step(3);
        MainScene_DrawPanel drawings = (MainScene_DrawPanel)Panel(PANEL_ID.MainScene_DrawPanel);
        UICamera.Click(drawings.bagItems.Find(b => b.model.itemId == 10201).gameObject);
        UICamera.Click(Btn(drawings, "huodeB"));
        Assert.False(Panel(PANEL_ID.MainScene_DrawExchangePanel).isVisable);

        UICamera.Click(drawings.bagItems.Find(b => b.model.itemId == 18101).gameObject);
        UICamera.Click(Btn(drawings, "huodeB"));
        DrawExchangePanel exchange = Last<DrawExchangePanel>();
        Assert.Equal(new[] { "1:2", "1/8", "2" }, new[] { exchange.labExchangeRatio.text, exchange.labCostDrawNum.text, exchange.labTotalItemNum.text });
        UICamera.Click(Named(exchange.btns, "reduceNumBtn"));
        Assert.Equal("1/8", exchange.labCostDrawNum.text);
        for (int i = 0; i < 9; i++) UICamera.Click(Named(exchange.btns, "addNumBtn"));
        Assert.Equal(new[] { "8/8", "16" }, new[] { exchange.labCostDrawNum.text, exchange.labTotalItemNum.text });
        exchange.slider.value = 0.4f;
        Assert.Equal("3/8", exchange.labCostDrawNum.text);
        UICamera.Click(Named(exchange.btns, "exchangeBtn"));
        UseItemRequest request = ReadRequest<UseItemRequest>(30);
        Assert.Equal(new long[] { 809, 3 }, new long[] { request.id, request.num });
        Reply(2030, new UseItemResponse());
        Assert.Equal("Exchanged for 6 tokens.", LastTip());
        Assert.False(Panel(PANEL_ID.MainScene_DrawExchangePanel).isVisable);
        Close();
    }

    // Stone exchange: the lowest stone cannot be broken down; composing takes const 88's stone at the rate of
    // the two sell prices (3:1), in steps of whole stones, sends the stone, the target and the count (33), and 2033
    // tips what was made. A quality-3 stone breaks down into const 87's stone at 1:3, one stone a step.
    [Fact]
    public void StonesComposeAtThePriceRate()
    {
        EnterMainScene(Item(810, 18201, 7), Item(811, 18203, 2));
        UICamera.Click(HubButton("genakuB"));
        UICamera.Click(Btn(Panel(PANEL_ID.MainScene_BagPanel), "strengthen"));
        Player.Step(3);
        PanelUnit stones = Panel(PANEL_ID.MainScene_StrongFossilPanel);
        UICamera.Click(Btn(stones, "chushouB"));
        Assert.False(Panel(PANEL_ID.MainScene_StrongFossilExchangePanel).isVisable);

        UICamera.Click(Btn(stones, "huodeB"));
        StrongFossilExchangePanel compose = Last<StrongFossilExchangePanel>();
        Assert.Equal(new[] { "3:1", "3/7", "1" }, new[] { compose.labExchangeRatio.text, compose.labCostDrawNum.text, compose.labTotalItemNum.text });
        UICamera.Click(Named(compose.btns, "addNumBtn"));
        UICamera.Click(Named(compose.btns, "addNumBtn"));
        Assert.Equal(new[] { "6/7", "2" }, new[] { compose.labCostDrawNum.text, compose.labTotalItemNum.text });
        UICamera.Click(Named(compose.btns, "exchangeBtn"));
        EquipStoneTransformRequest request = ReadRequest<EquipStoneTransformRequest>(33);
        Assert.Equal(new long[] { 810, 18203, 6 }, new long[] { request.bid_before, request.id_after, request.num });
        Reply(2033, new UseItemResponse());
        Assert.Equal("Got 2Strengthen Stone.", LastTip());

        UICamera.Click(System.Array.Find(stones.mRoot.GetComponentsInChildren<BagItem>(), b => b.model.itemId == 18203).gameObject);
        UICamera.Click(Btn(stones, "chushouB"));
        StrongFossilExchangePanel resolve = Last<StrongFossilExchangePanel>();
        UICamera.Click(Named(resolve.btns, "addNumBtn"));
        Assert.Equal(new[] { "1:3", "2/2", "6" }, new[] { resolve.labExchangeRatio.text, resolve.labCostDrawNum.text, resolve.labTotalItemNum.text });
        Close();
    }
}
