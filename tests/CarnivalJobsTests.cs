using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// The carnival of a new role's first seven days, its categories and its final prize.
public class CarnivalJobsTests
{
    const string Page = "MainScene/jianianhuaPanel(Clone)/";
    const string HotButton = "MainScene/MainUI2(Clone)/topleft/tb_main_jianianhua2";

    // The hub shows the carnival's hot button while the role is in its first seven days (its creation time comes with
    // the role's reply, 2010); the button opens the carnival on its first tab, whose first category asks for its list.
    static void OpenCarnival(int day)
    {
        MainUI hub = EnterMainScene();
        Assert.Null(Program.Find(HotButton));  // a role created at 0: long past its seventh day
        Singleton<DataPool>.Instance.roleCreateTime = 1767225600;  // as the role's reply (2010) gives it
        Reply(2015, new CacheResponse() { tm = 1767230000 + (day - 1) * 86400 });
        hub.Hide();
        hub.Show();  // back to the hub: its hot buttons are laid out again
        Click(HotButton);
        Player.Step(3);
    }

    static ActCarnivalRewardItem[] Rows()
    {
        Player.Step(3);
        return Program.Find(Page + "scrollView/grid").GetComponentsInChildren<ActCarnivalRewardItem>();
    }

    static ActCarnivalRewardItem.BtnState[] States(ActCarnivalRewardItem[] rows)
    {
        return System.Array.ConvertAll(rows, r => r.btn_state);
    }

    // On day 1 the first of five tabs alone is open. Its role-level list (322) puts the tier reached first, then the
    // one not reached (its claim takes no click), then the claimed one. A claim sends the tier (323); a refused claim
    // shows nothing and asks for nothing, a granted one shows the reward and asks for the list again. The second
    // category lists the levels cleared (324).
    [Fact]
    public void CarnivalListsTheTiersOfTwoCategoriesAndClaimsTheTierReached()
    {
        OpenCarnival(1);
        CarnivalActivityPanel carnival = Last<CarnivalActivityPanel>();
        Assert.Equal(5, carnival.btns.Length);
        Assert.Equal(new[] { false, true, true, true, true }, System.Array.ConvertAll(carnival.locks, l => l.activeSelf));
        Assert.False(carnival.btns[1].GetComponent<Collider>().enabled);

        ReadRequest(322);
        Reply(2322, new CarnivalRoleLevelResponse() { role_lv = 15, has_reward = 1 << 1 });
        ActCarnivalRewardItem[] rows = Rows();
        Assert.Equal(new[] { ActCarnivalRewardItem.BtnState.Btn_get, ActCarnivalRewardItem.BtnState.Btn_No_touch, ActCarnivalRewardItem.BtnState.Btn_get_finish }, States(rows));
        Assert.Equal("Text #3005: [ff0000]20[-]", rows[1].lab_desc.text);

        UICamera.Click(rows[1].btn_get);
        UICamera.Click(rows[0].btn_get);
        Assert.Equal(2, ReadRequest<CarnivalRoleLevelRewardRequest>(323).id);
        Reply(2323, new CarnivalRoleLevelRewardResponse() { result = ActivityResult.ACTIVITY_NOREWARD });
        Assert.Null(Program.Find("MainScene/huodewupinjiemian(Clone)"));
        UICamera.Click(rows[0].btn_get);
        Assert.Equal(323, NextRequest());  // the refused claim asked for no list
        Reply(2323, new CarnivalRoleLevelRewardResponse());
        Assert.NotNull(Program.Find("MainScene/huodewupinjiemian(Clone)"));
        ReadRequest(322);
        Reply(2322, new CarnivalRoleLevelResponse() { role_lv = 15, has_reward = (1 << 1) | (1 << 2) });
        Assert.Equal(new[] { ActCarnivalRewardItem.BtnState.Btn_No_touch, ActCarnivalRewardItem.BtnState.Btn_get_finish, ActCarnivalRewardItem.BtnState.Btn_get_finish }, States(Rows()));

        Click(Page + "titles/btn_title2");
        ReadRequest(324);
        CarnivalEctypePassResponse pass = new CarnivalEctypePassResponse() { has_reward = 1 << 1 };
        pass.ectype_pass_lst.Add(new EctypePass() { ectype_id = 101, can_reward = 1 });
        pass.ectype_pass_lst.Add(new EctypePass() { ectype_id = 103, can_reward = 1 });
        pass.ectype_pass_lst.Add(new EctypePass() { ectype_id = 203 });
        Reply(2324, pass);
        Assert.Equal(new[] { ActCarnivalRewardItem.BtnState.Btn_get, ActCarnivalRewardItem.BtnState.Btn_Go_To, ActCarnivalRewardItem.BtnState.Btn_get_finish }, States(Rows()));
        Close();
    }

    // Tabs 2 and 3 each have one category: skills unlocked (328) and equipment by quality (334). Each lists its own
    // tiers, reached first, then the one not reached, then the claimed one; none of the tab before stays in the grid.
    [Fact]
    public void CarnivalTabsTwoAndThreeListTheirOwnTiers()
    {
        OpenCarnival(5);
        ReadRequest(322);
        Reply(2322, new CarnivalRoleLevelResponse() { role_lv = 15, has_reward = 1 << 1 });
        Assert.Equal(3, Rows().Length);

        Click("MainScene/CarnivalPanel(Clone)/tabs/tab2");
        ReadRequest(328);
        CarnivalSoulSkillUnlockResponse skills = new CarnivalSoulSkillUnlockResponse() { has_reward = 1 << 1 };
        skills.soul_skill_unlock.Add(new SoulSkillUnlock() { unlock_num = 2, soul_num = 12 });
        skills.soul_skill_unlock.Add(new SoulSkillUnlock() { unlock_num = 3, soul_num = 10 });
        skills.soul_skill_unlock.Add(new SoulSkillUnlock() { unlock_num = 4, soul_num = 3 });
        Reply(2328, skills);
        ActCarnivalRewardItem[] rows = Rows();
        Assert.Equal(new[] { ActCarnivalRewardItem.BtnState.Btn_get, ActCarnivalRewardItem.BtnState.Btn_Go_To, ActCarnivalRewardItem.BtnState.Btn_get_finish }, States(rows));
        Assert.Equal(new[] { "Text #3008: 10 3", "Text #3008: 15 4", "Text #3008: 5 2" }, System.Array.ConvertAll(rows, r => r.lab_desc.text));

        Click("MainScene/CarnivalPanel(Clone)/tabs/tab3");
        ReadRequest(334);
        CarnivalEquipQualityResponse equips = new CarnivalEquipQualityResponse() { has_reward = 1 << 1 };
        equips.equip_quality.Add(new EquipQuality() { quality = 2, equip_num = 8 });
        equips.equip_quality.Add(new EquipQuality() { quality = 3, equip_num = 10 });
        equips.equip_quality.Add(new EquipQuality() { quality = 4, equip_num = 4 });
        Reply(2334, equips);
        rows = Rows();
        Assert.Equal(new[] { ActCarnivalRewardItem.BtnState.Btn_get, ActCarnivalRewardItem.BtnState.Btn_No_touch, ActCarnivalRewardItem.BtnState.Btn_get_finish }, States(rows));
        Assert.Equal("[ff0000]4 / 15[-]", rows[1].lab_condition.text);
        Close();
    }

    // The final prize is locked for every tier before day 5, whatever the score. On day 5 all tabs are open: a tab asks
    // for its first page once (346), the forces war's goto, below the war's level, shows its tip; the final prize (352) lists the tier reached, the one above the
    // score and the claimed one; its claim (353) shows the reward and asks for the prize's state again.
    [Fact]
    public void CarnivalFinalPrizeOpensOnDayFiveAndTheForcesWarGotoWaitsForItsLevel()
    {
        OpenCarnival(3);
        Click(Page + "btnFinal");
        Player.Step(2);
        ReadRequest(352);
        Reply(2352, new CarnivalFinalResponse() { score = 70, has_reward = 1 << 1 });
        Player.Step(3);
        ActCarnivalFinalRewardItem[] tiers = Program.Find("MainScene/zuizhongjiangliPanel(Clone)/content/scrollView/grid").GetComponentsInChildren<ActCarnivalFinalRewardItem>();
        Assert.Equal(3, tiers.Length);
        Assert.All(tiers, t => Assert.False(t.btnGet.GetComponent<Collider>().enabled));
        Assert.Equal("2", Last<ActCarnivalFinalRewardPanel>().labDay.text);
        Click("MainScene/zuizhongjiangliPanel(Clone)/close");
        Click("MainScene/CarnivalPanel(Clone)/btnClose");

        Reply(2015, new CacheResponse() { tm = 1767230000 + 4 * 86400 });
        Click(HotButton);
        Player.Step(3);
        Assert.All(Last<CarnivalActivityPanel>().locks, l => Assert.False(l.activeSelf));
        Click("MainScene/CarnivalPanel(Clone)/tabs/tab5");
        ReadRequest(346);
        Click(Page + "titles/btn_title2");
        Assert.Equal(350, NextRequest());  // the tab asked for its first page once
        Reply(2350, new CarnivalForcesWarWinResponse() { num = 1 });
        ActCarnivalRewardItem[] rows = Rows();
        Assert.All(States(rows), s => Assert.Equal(ActCarnivalRewardItem.BtnState.Btn_Go_To, s));
        UICamera.Click(rows[0].btn_goto);
        Assert.Equal("The forces war opens at role level 20.", LastTip());
        Assert.False(Panel(PANEL_ID.MilitaryMainPanel).isVisable);

        Click(Page + "btnFinal");
        Player.Step(2);
        ReadRequest(352);
        Reply(2352, new CarnivalFinalResponse() { score = 70, has_reward = 1 << 1 });
        Player.Step(3);
        tiers = Program.Find("MainScene/zuizhongjiangliPanel(Clone)/content/scrollView/grid").GetComponentsInChildren<ActCarnivalFinalRewardItem>();
        Assert.Equal(new[] { "70/60", "70/120", "70/30" }, System.Array.ConvertAll(tiers, t => t.labScore.text));
        Assert.True(tiers[0].btnGet.GetComponent<Collider>().enabled);
        Assert.False(tiers[1].btnGet.GetComponent<Collider>().enabled);
        Assert.True(tiers[2].btnFinish.activeSelf);
        UICamera.Click(tiers[1].btnGet);
        UICamera.Click(tiers[0].btnGet);
        Assert.Equal(2, ReadRequest<CarnivalFinalRewardRequest>(353).id);
        Reply(2353, new CarnivalFinalRewardResponse());
        Assert.NotNull(Program.Find("MainScene/huodewupinjiemian(Clone)"));
        Assert.Equal(352, NextRequest());
        Close();
    }
}
