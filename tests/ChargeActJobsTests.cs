using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// The charge activity hub of the mall and its tabs (week/month cards, grow fund, accumulative diamond
// recharge, luck gift).
public class ChargeActJobsTests
{
    const string Hub = "MainScene/chargePanel(Clone)/";

    static RoleBuy Buy(int id, int buy)
    {
        return new RoleBuy() { entry_id = id, buy = buy };
    }

    // The hub from the hub's chargeActivity button: the overflow state (2302) shows the over-recharge gift's tab, the
    // charge list (2310) the tabs of its open entries, as 2310.json opens them (entries 0, 2 to 5, 7 and 8; the hub
    // never shows entries 1 and 6, the grow fund and the continuous recharge).
    static void OpenHub()
    {
        UICamera.Click(HubButton("chargeActivity"));
        Player.Step(2);
        Reply(2302, new GetPaymentActStateResponse() { overflow_gift = 1 });
        GetRechargeActStateResponse states = new GetRechargeActStateResponse();
        for (int i = 0; i < 10; i++) states.entrys.Add(new RechargeActivityItem() { entry_id = i, is_open = i != 1 && i != 6 && i != 9 ? 1 : 0 });
        Reply(2310, states);
        Player.Step(2);
    }

    // The hub opens on the first-recharge gift (tab 14); the VIP reward tab (1) turns on the hub's VIP reward page,
    // which asks for its states (313): VIP 1's reward is claimable for Ann (VIP 3), its claim sends 314 and asks again.
    [Fact]
    public void HubOpensOnTheFirstRechargeGiftAndTheVipTabClaimsItsReward()
    {
        EnterMainScene(new CacheUnit() { optType = 2, roler = new CacheRoler() { vipLv = 3 } });
        OpenHub();
        Assert.True(Panel(PANEL_ID.Actpayment_First_Recharge_Gift).isVisable);
        Click(Hub + "tabs/vipReward");
        Assert.False(Panel(PANEL_ID.Actpayment_First_Recharge_Gift).isVisable);
        Player.Step();
        ReadRequest(313);
        GetVIPRechargeGiftStatusResponse states = new GetVIPRechargeGiftStatusResponse();
        for (int id = 2; id <= 6; id++) states.role_buy.Add(Buy(id, 0));
        Reply(2313, states);
        VipReward vip = Last<ChargeActPanel>().vipRewardPanel.GetComponent<VipReward>();
        Assert.Equal("Text #2019: 1", vip.tipLab.text);
        Click(Hub + "vipRewardPanel/getBtn");
        Assert.Equal(2, ReadRequest<VipRechargeGiftRequest>(314).entry_id);
        Reply(2314, new VipRechargeGiftResponse());
        Assert.NotNull(Program.Find("MainScene/huodewupinjiemian(Clone)"));
        Assert.Equal(313, NextRequest());
        Click(Hub + "tabs/singleRecharge");
        Assert.False(vip.gameObject.activeSelf);
        Close();
    }

    // Week/month cards from the hot button: the state (311) lists the month card (8) bought and unclaimed today, the
    // week card (9) claimed, and the panel adds the lifelong card (10), not owned, at its price. The week card tells
    // what is left to recharge. The lifelong card's buy goes to the SDK stand-in, which never pays: nothing is sent.
    // The month card's claim sends 312; its reply shows the day's reward and asks for the state again.
    [Fact]
    public void CardsShowTheirStatesAndTheMonthCardClaimsItsDay()
    {
        EnterMainScene();
        UICamera.Click(HubButton("tb_main_yueka"));
        Player.Step(2);
        ReadRequest(311);
        GetWeekMonthStatusResponse res = new GetWeekMonthStatusResponse() { recharge_rmb = 5 };
        res.entrys.Add(new WeekMonthItem() { entry_id = 8, day = 20 });
        res.entrys.Add(new WeekMonthItem() { entry_id = 9, day = 5 });
        res.role_buy.Add(Buy(8, 0));
        res.role_buy.Add(Buy(9, 1));
        Reply(2311, res);
        Player.Step(2);

        Transform grid = Program.Find("MainScene/zhoukayuekaPanel(Clone)/GiftGrid").transform;
        Assert.Equal(3, grid.childCount);
        Assert.Equal("Button #2008", grid.GetChild(0).Find("buyName").GetComponent<UILabel>().text);
        Assert.False(grid.GetChild(1).Find("9").gameObject.activeSelf);
        Assert.True(grid.GetChild(1).Find("geted").gameObject.activeSelf);
        Assert.Equal("Text #2005: 4.99", grid.GetChild(1).Find("zhoukaDecs").GetComponent<UILabel>().text);
        Assert.Equal("29.99", grid.GetChild(2).Find("buyName").GetComponent<UILabel>().text);

        UICamera.Click(grid.GetChild(2).Find("10").gameObject);
        UICamera.Click(grid.GetChild(0).Find("8").gameObject);
        Assert.Equal(312, NextRequest());
        Reply(2312, new WeekMonthResponse());
        Assert.NotNull(Program.Find("MainScene/huodewupinjiemian(Clone)"));
        Assert.Equal(311, NextRequest());
        Close();
    }

    // The grow fund (its panel; the hub keeps its tab hidden): bought funds list the claimable levels first, then the locked one (level 20, its tip 14),
    // then the claimed one. A claim sends its id (316); the reply shows its diamonds and asks for the state again.
    // Before the fund is bought each row only tells to buy (2022), and the buy button goes to the SDK stand-in:
    // nothing is sent.
    [Fact]
    public void GrowFundListsLevelsAndClaimsTheReachedOne()
    {
        EnterMainScene();
        OpenHub();
        Assert.False(Program.Find(Hub + "tabs").transform.Find("growFund").gameObject.activeSelf);
        GameTools.OpenPanelIDManage(PANEL_ID.ChargeAct_Grow_Up_Fund);
        Player.Step(2);
        ReadRequest(315);
        GetGrowUpFundStatusResponse res = new GetGrowUpFundStatusResponse() { cost_rmb = 6 };
        for (int id = 1; id <= 4; id++) res.role_buy.Add(Buy(id, id == 1 ? 1 : 0));
        Reply(2315, res);
        Player.Step(3);
        GrowUpFundItem[] rows = Program.Find("MainScene/UPJJPanel(Clone)/scrollView/grid").GetComponentsInChildren<GrowUpFundItem>();
        Assert.Equal(new[] { 2, 3, 4, 1 }, System.Array.ConvertAll(rows, r => r.model.vo.id));
        Assert.True(rows[0].get.activeSelf);
        Assert.True(rows[2].cannotGet.activeSelf);
        Assert.True(rows[3].alreadyGet.activeSelf);

        UICamera.Click(rows[2].cannotGet);
        Assert.Equal("Notice #14", LastTip());
        UICamera.Click(rows[0].get);
        Assert.Equal(2, ReadRequest<GrowUpFundRequest>(316).entry_id);
        Reply(2316, new GrowUpFundResponse());
        Assert.Equal(40, Program.Find("MainScene/UPJJPanel(Clone)").GetComponent<GrowUpFundPanel>().currentVo.diamond);
        Assert.NotNull(Program.Find("MainScene/huodewupinjiemian(Clone)"));
        Assert.Equal(315, NextRequest());

        Reply(2315, new GetGrowUpFundStatusResponse());
        Player.Step(3);
        rows = Program.Find("MainScene/UPJJPanel(Clone)/scrollView/grid").GetComponentsInChildren<GrowUpFundItem>();
        UICamera.Click(rows[0].cannotGet);
        Assert.Equal("Notice #2022", LastTip());
        Click("MainScene/UPJJPanel(Clone)/buyBtn");
        UICamera.Click(Program.Find(Hub + "tabs/accumulateDiamond"));
        Player.Step(2);
        Assert.Equal(377, NextRequest());
        Close();
    }

    // The accumulative diamond tab: 120 recharged reaches the tiers of 50 (claimed) and 100 (claimable), the one of 200
    // lacks 80 and leads to the mall's recharge. The claim sends the tier (378) and the reply asks for the tiers again.
    // The luck gift tab on day 2: pack 1 claimed (its click tips 2026), pack 2 open (its claim sends 319 and asks for the
    // state again), pack 3 of day 3 only previews its reward.
    [Fact]
    public void AccumulativeTiersAndLuckPacksClaimOnce()
    {
        EnterMainScene();
        OpenHub();
        Click(Hub + "tabs/accumulateDiamond");
        Player.Step(2);
        ReadRequest(377);
        GetRechargeGiftResponse tiers = new GetRechargeGiftResponse() { recharge_rmb = 120 };
        int[] costs = { 50, 100, 200 };
        for (int id = 1; id <= 3; id++) tiers.entrys.Add(new RechargeGiftItem() { id = id, cost = costs[id - 1], gold = 500 * id, diamond = 10 * id });
        tiers.role_buy.Add(Buy(1, 1));
        tiers.role_buy.Add(Buy(2, 0));
        Reply(2377, tiers);
        Player.Step(3);
        accumulativeRechargeDiamondItem[] rows = Program.Find("MainScene/leijichongzhiDiamondPanel(Clone)/scrollView/grid").GetComponentsInChildren<accumulativeRechargeDiamondItem>();
        Assert.Equal(new[] { 2, 3, 1 }, System.Array.ConvertAll(rows, r => r.model.unit.id));
        Assert.Equal("Num #3235: 80", rows[1].numLab.text);
        Assert.True(rows[2].alreadyGet.activeSelf);
        UICamera.Click(rows[0].get);
        Assert.Equal(2, ReadRequest<RechargeGiftItemRequest>(378).entry_id);
        Reply(2378, new RechargeGiftItemResponse());
        Assert.NotNull(Program.Find("MainScene/huodewupinjiemian(Clone)"));
        Assert.Equal(377, NextRequest());

        Click(Hub + "tabs/luckGift");
        Player.Step(2);
        ReadRequest(317);
        GetLuckPackageStatusResponse luck = new GetLuckPackageStatusResponse() { days = 2 };
        luck.role_item.Add(new RoleItem() { entry_id = 1, num = 0 });
        luck.role_buy.Add(Buy(1, 1));
        luck.role_buy.Add(Buy(2, 0));
        Reply(2317, luck);
        const string Luck = "MainScene/xinyunlibaoPanel(Clone)/";
        Assert.True(Program.Find(Luck + "giftPackage1/Sprite").activeSelf);
        Assert.True(Program.Find(Luck + "giftPackage2/kelingqu").activeSelf);
        Click(Luck + "giftPackage1");
        Assert.Equal("Notice #2026", LastTip());
        Click(Luck + "giftPackage3");
        Assert.True(Program.Find(Luck + "rewardTip").activeSelf);
        Click(Luck + "buyBtn");
        Click(Luck + "giftPackage2");
        Assert.Equal(2, ReadRequest<LuckPackageRequest>(319).entry_id);
        Reply(2319, new LuckPackageResponse());
        Assert.NotNull(Program.Find("MainScene/huodewupinjiemian(Clone)"));
        Assert.Equal(317, NextRequest());
        Close();
    }

    // The single recharge tab: the tier of 6 claimed, of 30 claimable, of 98 not reached. The claim sends the tier (368);
    // the reply shows its reward and asks for the tiers again. The tier not reached leads to the mall's recharge store.
    [Fact]
    public void SingleRechargeClaimsTheReachedTierAndSendsTheRestToTheStore()
    {
        EnterMainScene();
        OpenHub();
        Click(Hub + "tabs/singleRecharge");
        Player.Step(2);
        ReadRequest(366);
        GetActSingleRechargeResponse res = new GetActSingleRechargeResponse();
        int[] rmb = { 98, 6, 30 };
        for (int i = 0; i < 3; i++) res.entries.Add(new ActSingleRechargeEntry() { id = i == 0 ? 3 : i, rmb = rmb[i], gold = 100 * rmb[i] });
        res.has_reward.Add(1);
        res.can_reward.Add(2);
        Reply(2366, res);
        Player.Step(3);
        SingelRechargeItem[] rows = Program.Find("MainScene/singelRechargePanel(Clone)/scrollView/grid").GetComponentsInChildren<SingelRechargeItem>();
        Assert.Equal(new[] { "Name #3214: 6", "Name #3214: 30", "Name #3214: 98" }, System.Array.ConvertAll(rows, r => r.labName.text));
        Assert.Equal(new[] { "Text #3217", "Text #3216", "Text #3215" }, new[] { rows[0].labBtnName.text, rows[1].labBtnName1.text, rows[2].labBtnName.text });
        Assert.False(rows[0].getBtn.activeSelf);

        UICamera.Click(rows[0].btnRecharge);
        UICamera.Click(rows[1].getBtn);
        Assert.Equal(368, NextRequest());
        Reply(2368, new GetActSingleRechargeRewardResponse());
        Assert.NotNull(Program.Find("MainScene/huodewupinjiemian(Clone)"));
        Assert.Equal(366, NextRequest());
        UICamera.Click(rows[2].btnRecharge);
        Player.Step(2);
        Assert.True(Panel(PANEL_ID.MainScene_VIPPanel).isVisable);
        Close();
    }

    // The daily recharge tab (its tiers, 320, by cost) with 40 recharged today: the tier of 30 claimable first, then the
    // one of 98 (58 to go, its button leads to the store), then the claimed one of 6. The claim sends the tier (321);
    // the reply shows its reward and asks for the tiers again.
    [Fact]
    public void DailyRechargeListsItsTiersAndClaimsTheReachedOne()
    {
        EnterMainScene();
        OpenHub();
        Click(Hub + "tabs/dailyRecharge");
        Player.Step(2);
        ReadRequest(320);
        GetDailyTotalRechargeGiftResponse res = new GetDailyTotalRechargeGiftResponse() { recharge_rmb = 40 };
        int[] costs = { 98, 6, 30 };
        for (int id = 1; id <= 3; id++) res.entrys.Add(new DailyTotalRechargeItem() { id = id, rmb_cost = costs[id - 1], gold = 100 * id });
        res.role_buy.Add(Buy(2, 1));
        res.role_buy.Add(Buy(3, 0));
        Reply(2320, res);
        Player.Step(3);
        DailyRechargeItemPanel[] rows = Program.Find("MainScene/meirichongzhiPanel(Clone)/scrollView/grid").GetComponentsInChildren<DailyRechargeItemPanel>();
        Assert.Equal(new[] { 3, 1, 2 }, System.Array.ConvertAll(rows, r => r.model.unit.id));
        Assert.Equal("Num #2028: 58", rows[1].numLab.text);
        Assert.True(rows[2].alreadyGet.activeSelf);
        UICamera.Click(rows[0].get);
        Assert.Equal(3, ReadRequest<DailyRechargeGiftRequest>(321).entry_id);
        Reply(2321, new DailyRechargeGiftResponse());
        Assert.NotNull(Program.Find("MainScene/huodewupinjiemian(Clone)"));
        Assert.Equal(320, NextRequest());
        UICamera.Click(rows[1].goCharge);
        Player.Step(2);
        Assert.True(Panel(PANEL_ID.MainScene_VIPPanel).isVisable);
        Close();
    }

    // The daily gift tab (303) on a day with one pack: the left pack shows its price and its diamonds, gold and item;
    // the same list again, as after a buy, shows them once.
    [Fact]
    public void DailyGiftShowsASinglePack()
    {
        EnterMainScene();
        OpenHub();
        Click(Hub + "tabs/dailyGift");
        Player.Step(2);
        ReadRequest(303);
        GetDailyRechargeGiftResponse res = new GetDailyRechargeGiftResponse();
        res.entrys.Add(new DailyRechargeItem() { id = 1, rmb_cost = 6, display_diamond = 60, diamond = 60, gold = 100, item_1 = 10201, item_num_1 = 2 });
        ActPaymentDailyRechargeGiftPanel panel = Panel(PANEL_ID.Actpayment_Daily_Recharge_Gift).mRoot.GetComponent<ActPaymentDailyRechargeGiftPanel>();
        for (int i = 0; i < 2; i++)
        {
            Reply(2303, res);
            Player.Step(3);
            Assert.Equal(3, panel.gridLeft.transform.childCount);
        }
        Assert.False(string.IsNullOrEmpty(panel.labCostRmbLeft.text));
        Close();
    }

    // The continuous recharge (its panel; the hub keeps its tab hidden) on day 3 of 7: day 1 claimed, day 2 claimable, day 3 not recharged (its button leads
    // to the store), days 4 to 7 not reached (no button). Day 2's claim sends its id (370); the reply shows its reward
    // and asks for the days again.
    [Fact]
    public void ContinuousRechargeLightsTheDaysAndClaimsDayTwo()
    {
        EnterMainScene();
        GameTools.OpenPanelIDManage(PANEL_ID.ContinuousRechargePanel);
        Player.Step(2);
        ReadRequest(369);
        GetActContinuousRechargeResponse res = new GetActContinuousRechargeResponse() { cur_day = 3 };
        for (int day = 7; day >= 1; day--) res.entries.Add(new ActContinuousRechargeEntry() { id = day, days = day, gold = 1000 * day });
        res.has_reward.Add(1);
        res.can_reward.Add(2);
        Reply(2369, res);
        const string Days = "MainScene/continuousRechargePanel(Clone)/";
        ContinuousRechargePanel panel = Program.Find(Days).GetComponent<ContinuousRechargePanel>();
        Assert.Equal(new[] { true, true, true, false }, System.Array.ConvertAll(panel.goGiftPackageNumOn, g => g.activeSelf)[0..4]);
        Assert.True(Program.Find(Days + "giftPackage1/Sprite").activeSelf);
        Assert.Equal("Text #3217", panel.labRechargeItemBtnName.text);

        Click(Days + "giftPackage5");
        Assert.False(panel.btnRechargeItem.activeSelf);
        Click(Days + "giftPackage3");
        Assert.Equal("Text #3215", panel.labRechargeItemBtnName.text);
        Click(Days + "giftPackage2");
        Assert.Equal("Text #3216", panel.labRechargeItemBtnName.text);
        Click(Days + "rechargeBtn");
        Assert.Equal(2, ReadRequest<GetActContinuousRechargeRwdRequest>(370).entry_id);
        Reply(2370, new GetActContinuousRechargeRwdResponse());
        Assert.NotNull(Program.Find("MainScene/huodewupinjiemian(Clone)"));
        Assert.Equal(369, NextRequest());
        Close();
    }

    // The single diamond recharge tab: one button per tier; the claimed tier's sends nothing, the claimable one's sends
    // its claim (380), and the reply shows its reward and asks for the tiers again (379).
    [Fact]
    public void SingleDiamondRechargeClaimsOnlyTheClaimableTier()
    {
        EnterMainScene();
        OpenHub();
        Click(Hub + "tabs/singleDiamond");
        Player.Step(2);
        ReadRequest(379);
        GetActSingleRechargeResponse res = new GetActSingleRechargeResponse();
        for (int id = 1; id <= 3; id++) res.entries.Add(new ActSingleRechargeEntry() { id = id, rmb = 60 * id, diamond = 6 * id });
        res.has_reward.Add(1);
        res.can_reward.Add(2);
        Reply(2379, res);
        Player.Step(3);
        SingelRechargeDiamondItem[] rows = Program.Find("MainScene/singelRechargeDiamondPanel(Clone)/scrollView/grid").GetComponentsInChildren<SingelRechargeDiamondItem>();
        Assert.Equal(new[] { "Text #3217", "Text #3216", "Text #3215" }, System.Array.ConvertAll(rows, r => r.labBtnName.text));
        UICamera.Click(rows[0].btnRecharge);
        UICamera.Click(rows[1].btnRecharge);
        Assert.Equal(380, NextRequest());
        Reply(2380, new GetActSingleRechargeRewardResponse());
        Assert.NotNull(Program.Find("MainScene/huodewupinjiemian(Clone)"));
        Assert.Equal(379, NextRequest());
        Close();
    }
}
