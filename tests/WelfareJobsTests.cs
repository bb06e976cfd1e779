using com.torlebex.xxjn.proto;
using TaskUI;
using UnityEngine;
using Xunit;
using static TestGame;

// Sign-in, welfare gifts, tasks and achievements.
public class WelfareJobsTests
{
    const string QianDao = "MainScene/qiandaojiemian(Clone)/";

    // The hub's fuliB opens the welfare panel, which asks for the tab states (354); the sign-in tab is the third.
    static void OpenWelfareTab(int tab, GetFuLiActStateResponse states = null)
    {
        UICamera.Click(HubButton("fuliB"));
        ReadRequest(354);
        Reply(2354, states ?? new GetFuLiActStateResponse());
        Player.Step();
        Click("MainScene/bonusPanel(Clone)/Grid/selects[" + tab + "]");
    }

    static CacheUnit Roler(CacheRoler roler)
    {
        return new CacheUnit() { optType = 2, roler = roler };
    }

    // The sign button sends 130 (type 0); the cache the server pushes marks the day signed, the labels and
    // the button turn to make-up, and the popup shows the day's reward; a make-up costs diamonds after a confirm
    // and sends type 1.
    [Fact]
    public void SignInMarksTheDayAndAMakeUpCostsDiamonds()
    {
        EnterMainScene(Roler(new CacheRoler() { diamond = 300 }));
        OpenWelfareTab(2);
        QianDaoPanel panel = Last<QianDaoPanel>();
        Assert.Equal("Today status #3057", panel.labTodayStatus.text);
        Assert.Equal(5, panel.grid.transform.childCount);

        Click(QianDao + "btnRetroact");
        Assert.Equal(0, ReadRequest<SignInRequest>(130).type);
        Reply(2015, new CacheResponse() { cache = { Roler(new CacheRoler() { signInDays = 1, signIned = 1, signInBuDays = 2 }) } });
        Reply(2130, new SignInResponse());
        Assert.True(RoleModel.Instance.signIned);
        Assert.Equal("Month status #3058: 1", panel.labMonthStatus.text);
        Assert.Equal("Text #3066", panel.btnName.text);
        Assert.Equal(SignInVo.SignInState.signIn, panel.grid.transform.GetChild(0).GetComponent<SignItem>().signInState);
        Assert.Equal(SignInVo.SignInState.signBu, panel.grid.transform.GetChild(2).GetComponent<SignItem>().signInState);
        Vip_QianDaoPanel popup = (Vip_QianDaoPanel)Panel(PANEL_ID.WEALPANEL_VipQianDao);
        Assert.True(popup.isVisable);
        Assert.Equal(QianDao_HuoDeState.signNoVip, popup.state);
        Assert.Equal(new object[] { BoxRewardType.gold, 500 }, (object[])popup.reward);

        Click(QianDao + "btnRetroact");
        ConfirmPanel confirm = Last<ConfirmPanel>();
        Assert.Equal("Make up a missed day for 10 diamonds?", confirm.txtDesc.text);
        Player.Step();
        UICamera.Click(confirm.btnOK);
        Assert.Equal(1, ReadRequest<SignInRequest>(130).type);
        Close();
    }

    // The popup doubles the reward on a VIP day the role's VIP reaches (day 5 asks VIP 1, Ann has 3) and names the
    // VIP the day asks otherwise; with too few diamonds a make-up only tips (10) and sends nothing.
    [Fact]
    public void VipDaysDoubleTheRewardAndAMakeUpNeedsDiamonds()
    {
        EnterMainScene(Roler(new CacheRoler() { signInDays = 4, signInBuDays = 1, diamond = 5 }));
        OpenWelfareTab(2);
        Click(QianDao + "btnRetroact");
        ReadRequest(130);
        Reply(2015, new CacheResponse() { cache = { Roler(new CacheRoler() { signInDays = 5, signIned = 1 }) } });
        Vip_QianDaoPanel popup = (Vip_QianDaoPanel)Panel(PANEL_ID.WEALPANEL_VipQianDao);
        Assert.Equal(QianDao_HuoDeState.signWithVIP, popup.state);
        Assert.True(popup.basePanel.view[2].activeSelf);

        RoleModel.Instance.vipLv = 0;
        Reply(2015, new CacheResponse() { cache = { Roler(new CacheRoler() { signInDays = 5 }) } });
        Assert.Equal(QianDao_HuoDeState.signNoVip, popup.state);
        Assert.Equal(1, popup.needVipLevel);

        Click(QianDao + "btnRetroact");
        Assert.Equal("Notice #10", LastTip());
        Assert.Null(Last<ConfirmPanel>());
        Close();
    }

    // Signed today with no make-up day left, the sign button hides; a new day, unsigned, brings it back as today's sign.
    [Fact]
    public void ANewDayBringsTheSignButtonBack()
    {
        EnterMainScene(Roler(new CacheRoler() { signInDays = 3, signIned = 1, signInBuDays = 0 }));
        OpenWelfareTab(2);
        QianDaoPanel panel = Last<QianDaoPanel>();
        Assert.False(panel.btnRetroact.activeSelf);

        RoleModel.Instance.signIned = false;  // as the cache sets it (a 0 is not written on the wire)
        Assert.True(panel.btnRetroact.activeSelf);
        Assert.True(panel.btnName.gameObject.activeSelf);
        Assert.Equal("Text #3065", panel.btnName.text);
        Click(QianDao + "btnRetroact");
        Assert.Equal(0, ReadRequest<SignInRequest>(130).type);
        Close();
    }

    const string Online = "MainScene/bonus_onlineGiftPan(Clone)/";

    // Online gift (the welfare panel's first tab): the role's current gift (cache onlineId 1, no time left)
    // can be claimed (172); the reply shows its reward and the list turns to the next gift, which counts down; the
    // final prize before its turn only tips (3031).
    [Fact]
    public void OnlineGiftIsClaimedAndTheNextCountsDown()
    {
        EnterMainScene(Roler(new CacheRoler() { onlineId = 1, onlineLeftSecs = 0 }));
        OpenWelfareTab(0);
        Player.Step(2);
        OnlineGiftItem[] items = Last<OnlineGiftPanel>().grid.GetComponentsInChildren<OnlineGiftItem>();
        Assert.Equal(2, items.Length);
        Assert.True(items[0].btnGet.GetComponent<Collider>().enabled);
        Assert.False(items[1].btnGet.GetComponent<Collider>().enabled);

        Click(Online + "btnFinal");
        Assert.Equal("Notice #3031", LastTip());

        UICamera.Click(items[0].btnGet);
        ReadRequest(172);
        Reply(2015, new CacheResponse() { cache = { Roler(new CacheRoler() { onlineId = 2, onlineLeftSecs = 240 }) } });
        Reply(2172, new RecOnlineGiftResponse());
        Player.Step(2);
        Assert.Equal("1000", Program.Find("MainScene/huodewupinjiemian(Clone)/grid/DropItemGridTiny(Clone)/num_property").GetComponent<UILabel>().text);
        items = Last<OnlineGiftPanel>().grid.GetComponentsInChildren<OnlineGiftItem>();
        Assert.Equal("Time condition #3030: 4", items[0].labTimeCondition.text);
        Assert.True(items[0].time.gameObject.activeSelf);
        Assert.False(items[0].btnGet.activeSelf);
        Close();
    }

    // Free energy supply (second tab, 138): closed hours show when it opens; open and not taken, the button
    // counts down to the next poll and a tap tips and claims (139), whose reply asks for the state again; once taken
    // the button hides, and the next supply not yet taken shows it and its countdown again.
    [Fact]
    public void FreeEnergyShowsItsStateAndIsClaimed()
    {
        EnterMainScene();
        OpenWelfareTab(1);
        ReadRequest(138);
        PanelUnit supply = Panel(PANEL_ID.WEALPANEL_BuGei);
        Reply(2138, new GetFreeEnergyResponse() { tmZone = 0, nextAt = 18 });
        Assert.True(supply.basePanel.view[0].activeSelf);
        Assert.False(supply.basePanel.view[1].activeSelf);
        Assert.Equal("Text #8174: 18", supply.basePanel.label[0].text);

        Reply(2138, new GetFreeEnergyResponse() { tmZone = 1, reced = 0, leftSeconds = 3600 });
        Player.Step();
        Assert.True(supply.basePanel.view[1].activeSelf);
        Assert.StartsWith("Text #8172: 00:59:5", supply.basePanel.label[1].text);
        Click("MainScene/bujizhan(Clone)/lingqubujiB");
        Assert.Equal("Notice #8173", LastTip());
        ReadRequest(139);
        UnitySingleton<LoginNetLogicHandler>.Instance.HandleLogic(2139, 0, new byte[0]);
        ReadRequest(138);
        Reply(2138, new GetFreeEnergyResponse() { tmZone = 1, reced = 1 });
        Assert.False(supply.basePanel.btns[0].activeSelf);
        Reply(2138, new GetFreeEnergyResponse() { tmZone = 1, reced = 0, leftSeconds = 60 });
        Assert.True(supply.basePanel.btns[0].activeSelf);
        Assert.True(supply.basePanel.label[1].gameObject.activeSelf);
        Close();
    }

    static GetLevelRewardResponse Bought(params int[] buy)
    {
        GetLevelRewardResponse list = new GetLevelRewardResponse();
        for (int i = 0; i < buy.Length; i++) list.role_buy.Add(new RoleBuy() { entry_id = i + 1, buy = buy[i] });
        return list;
    }

    // 7-day and level rewards: their tabs show only when the state reply flags them; each lists what can be
    // claimed first, then what is not reached (greyed: a tap sends nothing), then what is claimed; a claim (358, 356)
    // shows the reward and moves the row to the end.
    [Fact]
    public void SevenDayAndLevelRewardsListByStateAndAreClaimed()
    {
        EnterMainScene(Roler(new CacheRoler() { level = 15 }));
        OpenWelfareTab(0);
        BonusPanel bonus = (BonusPanel)Panel(PANEL_ID.BonusPanel);
        Assert.False(bonus.group.selects[3].gameObject.activeSelf);
        Assert.False(bonus.group.selects[4].gameObject.activeSelf);
        Reply(2354, new GetFuLiActStateResponse() { seven_reward = 1, level_reward = 1 });
        Assert.True(bonus.group.selects[3].gameObject.activeSelf);
        Assert.True(bonus.group.selects[4].gameObject.activeSelf);

        Player.Step();
        Click("MainScene/bonusPanel(Clone)/Grid/selects[3]");
        Player.Step();
        ReadRequest(357);
        GetSevenLandRewardResponse days = new GetSevenLandRewardResponse() { land_days = 2 };
        days.role_buy.AddRange(Bought(1, 0, 0).role_buy);
        Reply(2357, days);
        Player.Step(2);
        SevenDaysItem[] seven = Last<SevenDaysPanel>().grid.GetComponentsInChildren<SevenDaysItem>();
        Assert.Equal(new[] { 2, 3, 1 }, System.Array.ConvertAll(seven, i => i.cfgSevenDays.id));
        Assert.False(seven[1].btnGet.GetComponent<Collider>().enabled);
        Assert.True(seven[2].btnFinal.activeSelf);
        UICamera.Click(seven[1].btnGet);
        Assert.False(UnitySingleton<NetworkManager>.Instance.isWaiting);
        UICamera.Click(seven[0].btnGet);
        Assert.Equal(2, ReadRequest<SevenLandRewardRequest>(358).entry_id);
        Reply(2358, new SevenLandRewardResponse());
        Player.Step(2);
        Assert.Equal(new[] { 3, 1, 2 }, System.Array.ConvertAll(Last<SevenDaysPanel>().grid.GetComponentsInChildren<SevenDaysItem>(), i => i.cfgSevenDays.id));

        Click("MainScene/huodewupinjiemian(Clone)");
        Click("MainScene/bonusPanel(Clone)/Grid/selects[4]");
        Player.Step();
        ReadRequest(355);
        Reply(2355, Bought(0, 0, 1, 0));
        Player.Step(2);
        LevelUpItem[] levels = Last<LevelUpPanel>().grid.GetComponentsInChildren<LevelUpItem>();
        Assert.Equal(new[] { 1, 2, 20, 3 }, System.Array.ConvertAll(levels, i => i.cfgLevelUp.level));
        Assert.False(levels[2].btnGet.GetComponent<Collider>().enabled);
        UICamera.Click(levels[0].btnGet);
        Assert.Equal(1, ReadRequest<LevelRewardRequest>(356).entry_id);
        Reply(2356, new LevelRewardResponse());
        Player.Step(2);
        Assert.Equal(new[] { 2, 20, 1, 3 }, System.Array.ConvertAll(Last<LevelUpPanel>().grid.GetComponentsInChildren<LevelUpItem>(), i => i.cfgLevelUp.level));
        Assert.Equal("1000", Program.Find("MainScene/huodewupinjiemian(Clone)/grid/DropItemGridTiny(Clone)/num_property").GetComponent<UILabel>().text);
        Close();
    }

    const string LoginReward = "MainScene/LoginRewardPanel(Clone)/";

    // Login reward (the hub's tb_main_denglu2, 359): the first day not claimed is picked; a day the role
    // has logged in for is claimed (360) and turns to claimed; a day ahead says how many days are left and its
    // greyed button sends nothing.
    [Fact]
    public void LoginRewardClaimsReachedDaysOnly()
    {
        EnterMainScene();
        UICamera.Click(HubButton("tb_main_denglu2"));
        Player.Step();
        ReadRequest(359);
        Reply(2359, new GetLoginRewardInfoResponse() { received_ids = "[1]", state = 1, login_day = 3 });
        ActLoginRewardPanel panel = Last<ActLoginRewardPanel>();
        Assert.Equal(2, panel.currDay);
        Assert.Equal("Button #2008", panel.labBtnGet.text);

        Click(LoginReward + "btnGet");
        Assert.Equal(2, ReadRequest<ReceiveLoginRewardRequest>(360).reward_id);
        Reply(2360, new ReceiveLoginRewardResponse() { reward_id = 2 });
        Assert.Equal("Text #2007", panel.labBtnGet.text);
        Player.Step();
        Assert.Equal("24", Program.Find("MainScene/huodewupinjiemian(Clone)/grid/DropItemGridTiny(Clone)/num_property").GetComponent<UILabel>().text);

        Click(LoginReward + "tabs/day5");
        Assert.Equal("Text #3173: 2", panel.labBtnGet.text);
        Assert.False(panel.btnGet.GetComponent<UIButton>().isEnabled);
        Click(LoginReward + "tabs/day4");
        Assert.Equal("Text #3172", panel.labBtnGet.text);
        Click(LoginReward + "btnGet");
        Assert.False(UnitySingleton<NetworkManager>.Instance.isWaiting);
        Close();
    }

    const string Daily = "MainScene/MainScene_DailyTaskPanel(Clone)/scrollView/grid/";

    static GetTaskListResponse Tasks(int type, params int[] idNumMax)
    {
        GetTaskListResponse list = new GetTaskListResponse() { type = type };
        for (int i = 0; i < idNumMax.Length; i += 3)
            list.unit.Add(new TaskUnit() { id = idNumMax[i], num = idNumMax[i + 1], max_num = idNumMax[i + 2] });
        return list;
    }

    // renwuB opens the tasks on the daily list (140 type 0) and asks for the achievements (140 type 1); a
    // done task is listed first with its claim button, a claim (141) shows the reward and asks for the list again.
    [Fact]
    public void DailyTasksListDoneFirstAndAClaimShowsTheReward()
    {
        EnterMainScene();
        UICamera.Click(HubButton("renwuB"));
        Assert.Equal(0, ReadRequest<GetTaskListRequest>(140).type);
        Assert.Equal(1, ReadRequest<GetTaskListRequest>(140).type);
        Reply(2140, Tasks(0, 2, 1, 4, 1, 2, 2));
        Reply(2140, Tasks(1, 1, 2, 2));
        Player.Step(2);
        DailyTaskItem[] items = Panel(PANEL_ID.MainScene_DailyTaskPanel).mRoot.GetComponentsInChildren<DailyTaskItem>();
        Assert.Equal(2, items.Length);
        Assert.Equal(new[] { "Daily Task 1", "2/2", "Daily Task 2", "1/4" },
            new[] { items[0].taskName.text, items[0].numNow.text, items[1].taskName.text, items[1].numNow.text });
        Assert.True(items[0].getBtn.activeSelf);
        Assert.False(items[1].getBtn.activeSelf);
        Assert.True(items[1].forwardBtn.activeSelf);

        Click(Daily + "DailyTaskItem(Clone)#0/getBtn");
        RecTaskRequest claim = ReadRequest<RecTaskRequest>(141);
        Assert.Equal(new[] { 0, 1 }, new[] { claim.type, claim.id });
        Reply(2141, new RecTaskResponse() { reward = new CommonReward() { gold = 500 } });
        Assert.Equal(0, ReadRequest<GetTaskListRequest>(140).type);
        Player.Step();
        Assert.Equal("500", Program.Find("MainScene/huodewupinjiemian(Clone)/grid/DropItemGridTiny(Clone)/num_property").GetComponent<UILabel>().text);
        Close();
    }

    // Closed and opened again before its list comes back, the daily list shows the items it had: a tap on a claim
    // sends one claim (141), not one per opening.
    [Fact]
    public void DailyTasksOpenedAgainClaimOnce()
    {
        EnterMainScene();
        UICamera.Click(HubButton("renwuB"));
        ReadRequest(140);
        ReadRequest(140);
        Reply(2140, Tasks(0, 2, 2, 2));
        Player.Step(2);
        Click("MainScene/MainScene_TaskPanel(Clone)/topBG/fanhui/fanghuiB");
        UICamera.Click(HubButton("renwuB"));
        ReadRequest(140);
        ReadRequest(140);

        Click(Daily + "DailyTaskItem(Clone)#0/getBtn");
        ReadRequest(141);
        Reply(2141, new RecTaskResponse() { reward = new CommonReward() { gold = 500 } });
        Assert.Equal(140, NextRequest());
        Close();
    }

    // An achievement tab lists its category only (cfg_task type_top); an unfinished one greys its claim button,
    // so a tap on it sends nothing; the daily list ignores the achievements' reply.
    [Fact]
    public void AchievementsListTheirCategoryAndGreyUnfinishedClaims()
    {
        EnterMainScene();
        UICamera.Click(HubButton("renwuB"));
        ReadRequest(140);
        ReadRequest(140);
        Reply(2140, Tasks(1, 2, 1, 4, 3, 6, 6));
        Player.Step(2);
        Assert.Empty(Panel(PANEL_ID.MainScene_DailyTaskPanel).mRoot.GetComponentsInChildren<DailyTaskItem>());

        Click("MainScene/MainScene_TaskPanel(Clone)/topBG/Grid/jiniangchengjiu");
        Assert.Equal(1, ReadRequest<GetTaskListRequest>(140).type);
        Reply(2140, Tasks(1, 2, 1, 4, 3, 6, 6));
        Player.Step(2);
        ArchiveItem[] items = Panel(PANEL_ID.MainScene_ArchivePanel2).mRoot.GetComponentsInChildren<ArchiveItem>();
        Assert.Single(items);
        Assert.Equal("Task 2", items[0].taskName.text);
        Assert.False(items[0].getBtn.GetComponent<Collider>().enabled);
        Assert.False(UnitySingleton<NetworkManager>.Instance.isWaiting);
        UICamera.Click(items[0].getBtn);
        Assert.False(UnitySingleton<NetworkManager>.Instance.isWaiting);
        Close();
    }
}
