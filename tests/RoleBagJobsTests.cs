using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// Jobs 8-11 of issue 17: buy energy and gold, energy potions, the profile, the bag's use, combine, exchange and sale.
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

    // Job 8: with potions held, the money panel's energy button offers them first; a potion is used (32 -> 2032),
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
}
