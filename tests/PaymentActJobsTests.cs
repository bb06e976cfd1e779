using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// The hub's recharge gifts (FirstReward, StageGift, LimitRecharge).
public class PaymentActJobsTests
{
    static string[] ActiveNames(SelectBtn[] tabs)
    {
        return System.Array.ConvertAll(System.Array.FindAll(tabs, t => t.gameObject.activeSelf), t => t.name);
    }

    // FirstReward opens the payment hub, which asks for the payment states (302); with the over gift on, both tabs
    // show and the first tab opens the first-recharge gift: cfg_act_package row 1's diamond, three items and gold.
    // The test reports a past recharge, so the button claims (304); the reply shows the reward and asks
    // for the states again, which now hide the claimed tab and open the over gift, whose entry (305) costs more
    // diamonds than the role holds: the diamond tip shows and nothing is sent. With diamonds enough it is bought
    // (306), the reward shows and its entry is asked for again.
    [Fact]
    public void FirstRewardClaimsTheFirstGiftThenBuysTheOverGiftWithinTheDiamonds()
    {
        EnterMainScene();
        Singleton<DataPool>.Instance.acountInfo.is_first_recharge = 1;  // the server reports a past recharge (the SDK stand-in never pays)
        UICamera.Click(HubButton("FirstReward"));
        ReadRequest(302);
        Reply(2302, new GetPaymentActStateResponse() { overflow_gift = 1 });
        Player.Step(2);
        SelectBtn[] tabs = Program.Find("MainScene/disposablePanel(Clone)/tabs").GetComponent<SelectGroup>().selects;
        Assert.Equal(new[] { "shouchong", "chaozhi" }, ActiveNames(tabs));
        ActPaymentFirstRechargeGiftPanel first = Program.Find("MainScene/shouchonglibaoPanel(Clone)").GetComponent<ActPaymentFirstRechargeGiftPanel>();
        Assert.Equal("Act Package 1", first.labTitle.text);
        Assert.Equal(5, first.grid.transform.childCount);
        Assert.Equal("Sweep Ticket", first.grid.transform.GetChild(1).GetComponentInChildren<UILabel>().text);

        UICamera.Click(first.btn.gameObject);
        ReadRequest(304);
        Reply(2304, new FirstRechargeGiftResponse());
        Click("MainScene/huodewupinjiemian(Clone)");  // the reward shows; a tap closes it
        Assert.False(first.btn.isEnabled);
        ReadRequest(302);
        Reply(2302, new GetPaymentActStateResponse() { overflow_gift = 1 });
        Player.Step(2);
        Assert.Equal(new[] { "chaozhi" }, ActiveNames(tabs));
        ReadRequest(305);
        Reply(2305, new GetOverflowGiftStatusResponse() { entry_id = 2 });
        ActPaymentOverRechargeGiftPanel over = Program.Find("MainScene/chaozhilibaoPanel(Clone)").GetComponent<ActPaymentOverRechargeGiftPanel>();
        Assert.Equal("40", over.labValue.text);
        Assert.Equal(3, over.grid.transform.childCount);

        UICamera.Click(over.btn);
        Assert.Equal("Not enough diamonds. Buy some?", Last<ConfirmPanel>().txtDesc.text);
        CacheResponse cache = new CacheResponse();
        cache.cache.Add(new CacheUnit() { optType = 2, roler = new CacheRoler() { diamond = 100 } });
        Reply(2015, cache);
        UICamera.Click(over.btn);
        int code;
        while ((code = NextRequest()) == 305) { }  // the tab asks for its entry twice as it opens
        Assert.Equal(306, code);  // the first click sent nothing
        Reply(2306, new OverflowGiftResponse());
        Assert.NotNull(Program.Find("MainScene/huodewupinjiemian(Clone)"));
        ReadRequest(305);
        Close();
    }

    // StageGift opens the mall on the step-up packs while they run (the role's reply gives their end); once over, the
    // mall says so and opens its first page instead. The packs (392) list one row each with the next step and price;
    // a sold-out pack takes no click, and a pack's click goes to the SDK stand-in, which never pays: nothing reaches
    // the server. Were the SDK to report the charge, the pack's reward shows and the packs are asked for again.
    [Fact]
    public void StageGiftListsThePacksOnlyWhileTheyRunAndThePaymentNeverPays()
    {
        EnterMainScene();
        UICamera.Click(HubButton("StageGift"));
        Player.Step(2);
        Assert.Equal("The step-up packs are over.", Last<ConfirmPanel>().txtDesc.text);
        Assert.False(Panel(PANEL_ID.UpgradeGiftActivityPanel).isVisable);
        Click("MainScene/MallPanel(Clone)/fanghuiB");

        Singleton<DataPool>.Instance.acountInfo.is_upgrade_gift = 1767830400;
        UICamera.Click(HubButton("StageGift"));
        ReadRequest(392);
        SC_UpgradeGiftActivity packs = new SC_UpgradeGiftActivity();
        foreach (int[] p in new[] { new[] { 1, 1, 3, 6 }, new[] { 2, 0, 2, 3 }, new[] { 3, 2, 2, 12 } })
        {
            OneUpgradeGifg g = new OneUpgradeGifg() { type = p[0], stage = p[1], totalStage = p[2], cost = p[3], modelID = 6202, icon = 10102,
                name = "Pack " + p[0], entry_id = p[0] * 10, end_tm = 1767830400, diamond = 60 };
            g.itemList.Add(new ItemDrop() { itemId = 10102, num = 5 });
            packs.list.Add(g);
        }
        Reply(2392, packs);
        Player.Step(2);
        Transform rows = Program.Find("MainScene/UpgradeGiftActivityPanel(Clone)/GiftGrid").transform;
        Assert.Equal(3, rows.childCount);
        Assert.Equal(new[] { "step: 2/3", "6$" }, new[] { rows.Find("0/Label_Stage").GetComponent<UILabel>().text, rows.Find("0/btn_name_C").GetComponent<UILabel>().text });
        Assert.Equal(new[] { "step: 2/2", "Sold Out" }, new[] { rows.Find("2/Label_Stage").GetComponent<UILabel>().text, rows.Find("2/btn_name_C").GetComponent<UILabel>().text });
        Assert.Null(UIEventListener.Get(rows.Find("2").gameObject).onClick);

        UICamera.Click(rows.Find("0").gameObject);
        Core.GGameMsgProcess.GetInstance().SendGetAllPaymentActStatePack();
        Assert.Equal(302, NextRequest());  // the next request is this one: the pack's click sent none
        HotPlatformSdkCallBack.OnPayFinish();
        Assert.NotNull(Program.Find("MainScene/huodewupinjiemian(Clone)"));
        ReadRequest(392);
        Close();
    }

    // LimitRecharge opens the recharge tiers (178): the tiers reached and unclaimed first, then those not reached with
    // the sum still to charge (their button goes to the recharge store), then the claimed. A claim sends the tier
    // (179); its reply shows the tier's reward and asks for the tiers again.
    [Fact]
    public void LimitRechargeListsTheTiersByStateAndClaimsTheReachedOne()
    {
        EnterMainScene();
        UICamera.Click(HubButton("LimitRecharge"));
        Player.Step(1);
        ReadRequest(178);
        GetRechargeGiftResponse res = new GetRechargeGiftResponse() { start = 1767225600, end = 1767830400, recharge_rmb = 350 };
        int id = 1;
        foreach (int cost in new[] { 500, 100, 1000, 300 })
            res.entrys.Add(new RechargeGiftItem() { id = id++, cost = cost, gold = cost * 10, diamond = cost / 10, item_1 = 10102, item_num_1 = 1 });
        res.role_buy.Add(new RoleBuy() { entry_id = 2, buy = 1 });
        res.role_buy.Add(new RoleBuy() { entry_id = 4, buy = 0 });
        Reply(2178, res);
        Player.Step(3);
        accumulativeRechargeItem[] rows = Program.Find("MainScene/LimitRewardPanel(Clone)/scrollView/grid").GetComponentsInChildren<accumulativeRechargeItem>();
        Assert.Equal(new[] { 300f, 500f, 1000f, 100f }, System.Array.ConvertAll(rows, r => r.model.unit.cost));
        Assert.Equal(new[] { true, false, false, false }, System.Array.ConvertAll(rows, r => r.get.activeSelf));
        Assert.Equal(new[] { false, true, true, false }, System.Array.ConvertAll(rows, r => r.goCharge.activeSelf));
        Assert.True(rows[3].alreadyGet.activeSelf);
        Assert.Equal("Num #2028: 150", rows[1].numLab.text);

        UICamera.Click(rows[0].get);
        Assert.Equal(4, ReadRequest<RechargeGiftItemRequest>(179).entry_id);
        Reply(2179, new RechargeGiftItemResponse());
        Assert.NotNull(Program.Find("MainScene/huodewupinjiemian(Clone)"));
        ReadRequest(178);
        Close();
    }
}
