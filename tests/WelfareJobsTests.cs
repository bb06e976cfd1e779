using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// Jobs 45-47 of issue 27: sign-in, welfare gifts, tasks.
public class WelfareJobsTests
{
    static void Cache(CacheRoler roler)
    {
        CacheResponse cache = new CacheResponse();
        cache.cache.Add(new CacheUnit() { optType = 2, roler = roler });
        Reply(2015, cache);
    }

    // The welfare button opens the bonus panel, whose tabs show on the reply to its state request (354); the third
    // tab is the sign-in calendar of the server's month.
    static QianDaoPanel OpenSignIn(params CacheUnit[] more)
    {
        EnterMainScene(more);
        UICamera.Click(HubButton("fuliB"));
        ReadRequest(354);
        Reply(2354, new GetFuLiActStateResponse());
        Player.Step();
        Click("MainScene/bonusPanel(Clone)/Grid/selects[2]");
        Player.Step();
        return Last<QianDaoPanel>();
    }

    // Job 45: not signed in today, the button signs in (130, type 0); the cache that follows marks the day and the
    // popup shows day 1's reward of cfg_sign_in, not doubled (that day has no VIP mark).
    [Fact]
    public void SignInSendsTheRequestAndTheCacheShowsTheDaysReward()
    {
        QianDaoPanel sign = OpenSignIn();
        Assert.Equal(new[] { "Not signed in today", "Days signed this month: 0", "Sign in" },
            new[] { sign.labTodayStatus.text, sign.labMonthStatus.text, sign.btnName.text });
        UICamera.Click(sign.btnRetroact);
        Assert.Equal(0, ReadRequest<SignInRequest>(130).type);
        Reply(2130, new SignInRequest());
        Cache(new CacheRoler() { signInDays = 1, signIned = 1 });
        Assert.Equal(new[] { "Signed in today", "Days signed this month: 1", "Make up" },
            new[] { sign.labTodayStatus.text, sign.labMonthStatus.text, sign.btnName.text });
        Vip_QianDaoPanel popup = (Vip_QianDaoPanel)Panel(PANEL_ID.WEALPANEL_VipQianDao);
        Assert.True(popup.isVisable);
        Assert.Equal(QianDao_HuoDeState.signNoVip, popup.state);
        Assert.Equal("500", popup.basePanel.view[0].GetComponent<BoxItemGrid>().NumText.text);
        Assert.False(popup.basePanel.view[2].activeSelf);
        Close();
    }

    // Make-up days: the button asks (signInTodayBuDaysYet + 1) * 10 diamonds; too few is tip 10, enough asks to
    // confirm and sends type 1; day 5 carries VIP 1, so Ann (VIP 3) gets the doubled view.
    [Fact]
    public void MakeUpDayCostsDiamondsAndAVipDayDoubles()
    {
        CacheUnit signed = new CacheUnit() { optType = 2, roler = new CacheRoler() {
            signIned = 1, signInDays = 4, signInBuDays = 1, signInTodayBuDaysYet = 1, diamond = 5 } };
        QianDaoPanel sign = OpenSignIn(signed);
        Assert.Equal(new[] { "Make up", "Make-up days left: 1", "Next make-up day costs 20 diamonds" },
            new[] { sign.btnName.text, sign.labRetroactNum.text, sign.labRetroactTip.text });
        UICamera.Click(sign.btnRetroact);
        Assert.Equal("Not enough diamonds.", LastTip());

        Cache(new CacheRoler() { diamond = 100 });
        UICamera.Click(sign.btnRetroact);
        Player.Step();
        ConfirmPanel confirm = Last<ConfirmPanel>();
        Assert.Equal("Make up a day for 20 diamonds?", confirm.txtDesc.text);
        UICamera.Click(confirm.btnOK);
        Assert.Equal(1, ReadRequest<SignInRequest>(130).type);
        Cache(new CacheRoler() { signInDays = 5 });
        Vip_QianDaoPanel popup = (Vip_QianDaoPanel)Panel(PANEL_ID.WEALPANEL_VipQianDao);
        Assert.Equal(QianDao_HuoDeState.signWithVIP, popup.state);
        Assert.True(popup.basePanel.view[2].activeSelf);
        Assert.Equal("Days signed this month: 5", sign.labMonthStatus.text);
        Close();
    }
}
