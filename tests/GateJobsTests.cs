using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// The event challenge and the forces war reached at the levels the cache sets.
public class GateJobsTests
{
    static CacheUnit Level(int level)
    {
        return new CacheUnit() { optType = 2, roler = new CacheRoler() { level = level } };
    }

    // A cache unit that sets level 15 opens the fight door's event tab; its main reply (80) leaves no
    // attempts; buying the double drop asks first (3210, the price of the first buy today), then sends 81, and the
    // reply tips the purchase (3212).
    [Fact]
    public void EventChallengeBuysTheDoubleDropAfterAConfirm()
    {
        EnterMainScene(Level(15));
        Singleton<DataPool>.Instance.acountInfo.chapterStarRec = "[]";
        UICamera.Click(HubButton("chuzhengB"));
        Click("MainScene/FightDoor(Clone)/bottom/ScrollBottom/Grid/1");
        Player.Step(3);
        EventChallengPanel panel = (EventChallengPanel)Panel(PANEL_ID.EventChallengPanel1);
        ReadRequest<GetEventMainRequest>(80);
        GetEventMainResponse main = new GetEventMainResponse() { atk_num = 0, next_supply_atk_num = 1, supply_time = "[12, 18]", point = 1, open_box = "[0]", title = 1 };
        main.unit.Add(new EventUnit() { difficult = 1, reward_point = 10, disable_soul_type = "[]", disable_matrix = "[0,0,0,0,0,0,0,0,0]" });
        Reply(2080, main);
        Player.Step();

        UICamera.Click(panel.btnbuy);
        Player.Step();
        int cap = StaticDataPool.configVipPool.GetConfigVipVo(3).event_double_drop_buy;
        ConfirmPanel confirm = Last<ConfirmPanel>();
        Assert.Equal(GameTools.GetErrCodeText(3210, new string[] { panel.GetDiamondCostByBuyNum(0).ToString(), "0", cap.ToString() }), confirm.txtDesc.text);
        UICamera.Click(confirm.btnOK);
        ReadRequest(81);
        Reply(2081, new BuyEventDoubleDropNumResponse());
        Assert.Equal(GameTools.GetErrCodeText(3212), LastTip());
        Close();
    }

    // The event challenge at the top rank: cfg_arena_title has no rank above 3, so the fame shows without a next floor and the
    // panel fills the rest.
    [Fact]
    public void EventChallengeShowsTheTopRanksFame()
    {
        EnterMainScene(Level(15));
        Singleton<DataPool>.Instance.acountInfo.chapterStarRec = "[]";
        UICamera.Click(HubButton("chuzhengB"));
        Click("MainScene/FightDoor(Clone)/bottom/ScrollBottom/Grid/1");
        Player.Step(3);
        EventChallengPanel panel = (EventChallengPanel)Panel(PANEL_ID.EventChallengPanel1);
        ReadRequest<GetEventMainRequest>(80);
        GetEventMainResponse main = new GetEventMainResponse() { atk_num = 0, next_supply_atk_num = 1, supply_time = "[12, 18]", point = 1, open_box = "[0]", title = 3, arenaFame = 3400 };
        main.unit.Add(new EventUnit() { difficult = 1, reward_point = 10, disable_soul_type = "[]", disable_matrix = "[0,0,0,0,0,0,0,0,0]" });
        Reply(2080, main);
        Player.Step();
        Assert.Equal(("3400", "3000"), (panel.labJunxianShengWang.text, panel.labTitleGold.text));
        Close();
    }

    // A cache update that raises Ann to level 20 opens the forces war; the reply to a target (502) opens
    // the pick panel, which names each enemy with its power and the score a win would give.
    [Fact]
    public void ForcesWarTargetReplyOpensThePickPanel()
    {
        EnterMainScene(Level(15));
        Reply(2015, new CacheResponse() { cache = { Level(20) } });
        UICamera.Click(HubButton("junshiB"));
        Player.Step();
        MilitaryMainPanel war = Panel(PANEL_ID.MilitaryMainPanel).mRoot.GetComponent<MilitaryMainPanel>();
        ReadRequest(501);
        GetForcesWarMainResponse main = new GetForcesWarMainResponse() { score = 120, combo_win = 2, team = (int)MilitaryManager.EnumMilitaryGroup.RED };
        for (int i = 0; i < 5; i++)
        {
            main.team_1_ships.Add(new com.torlebex.xxjn.proto.ShipDat() { id = 100 + i, count = 3, ship_id = i + 1, team_id = 1 });
            main.team_2_ships.Add(new com.torlebex.xxjn.proto.ShipDat() { id = 200 + i, count = 3, ship_id = i + 1, team_id = 2 });
        }
        Reply(2501, main);
        UICamera.Click(war.enemyShip[1]);
        ReadRequest(502);
        GetForcesWarAttackTargetResponse target = new GetForcesWarAttackTargetResponse();
        BattleRole gus = new BattleRole() { id = 7001, name = "Gus", battle_power = 2100 };
        gus.unit.Add(new BattleUnit() { level = 10, pos = 4, soulId = 3303 });
        target.target_role.Add(gus);
        Reply(2502, target);
        MilitarySelectPkHeroPanel pick = Last<MilitarySelectPkHeroPanel>();
        Assert.Equal(("Gus", "2100"), (pick.labEnemyName[0].text, pick.labPower[0].text));
        Assert.StartsWith("125", pick.labBattleAchievement[0].text);
        Close();
    }
}
