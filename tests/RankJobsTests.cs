/*
 * Drives the ranking window through the TestGame helpers. A click sends a request that ReadRequest
 * takes by its code, Reply answers under that code plus 2000, and frames are stepped before the
 * spawned bars are read. Topn builds a top-n reply and Rows reads a panel's listed bars. The
 * single test walks the tabs in turn, so each tab's request is read before its reply is given.
 */
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// The ranking window's tabs, each filled from its reply.
public class RankJobsTests
{
    /// <summary>
    /// Scene path prefix of the ranking window; tab names are appended to it for Click.
    /// </summary>
    const string Rank = "MainScene/paihangjiemian(Clone)/";

    /// <summary>
    /// With no units given, the reply has an empty unit list.
    /// </summary>
    static GetTopnResponse Topn(params TopnUnit[] units)
    {
        GetTopnResponse response = new GetTopnResponse();
        response.unit.AddRange(units);
        return response;
    }

    /// <summary>
    /// Gives one "name desc1" string per RankBar in the panel's first grid, in child order.
    /// </summary>
    static List<string> Rows(PANEL_ID id)
    {
        Player.Step(3);
        List<string> rows = new List<string>();
        foreach (RankBar bar in Panel(id).basePanel.grid[0].GetComponentsInChildren<RankBar>())
            rows.Add(bar.roleName.text + " " + bar.desc1.text);
        return rows;
    }

    // The ranking button asks for the tower ranking (160, type "2"): the first unit is the player's own bar, the
    // rest the list; the star tab asks again with its type, and a reply with only the own unit leaves the list
    // empty; the arena tab shows each title's name; the guild tabs ask 239 and 238 and rank by the reply's order.
    [Fact]
    public void EachTabAsksItsTypeAndFillsFromItsReply()
    {
        EnterMainScene();
        UICamera.Click(HubButton("paihang"));
        Assert.Equal("2", ReadRequest<GetTopnRequest>(160).type);
        Reply(2160, Topn(new TopnUnit() { rankNo = -1, name = "Ann", level = 12, num = 4 },
            new TopnUnit() { rankNo = 1, name = "Cid", level = 30, num = 40 },
            new TopnUnit() { rankNo = 12, name = "Eve", level = 20, num = 35 }));
        RankBar self = Panel(PANEL_ID.RankPanel_ZongZhanLi).basePanel.view[0].GetComponent<RankBar>();
        // The own unit's rankNo of -1 is shown as "500+".
        Assert.Equal("500+", self.selfRank.text);
        // Ann, the first unit, is absent from the list because she fills the own bar.
        Assert.Equal(new[] { "Cid 40", "Eve 35" }, Rows(PANEL_ID.RankPanel_ZongZhanLi).ToArray());
        RankBar twelfth = Panel(PANEL_ID.RankPanel_ZongZhanLi).basePanel.grid[0].GetComponentsInChildren<RankBar>()[1];
        // Eve's rank 12 splits into the sprite "1" for the tens and "2" on its "ge" child.
        Assert.Equal("1", twelfth.selectMgr.curStar.GetComponent<UISprite>().spriteName);
        Assert.Equal("2", twelfth.selectMgr.curStar.transform.Find("ge").GetComponent<UISprite>().spriteName);

        Click(Rank + "meiri");
        // Opening the star tab hides the first tab's panel.
        Assert.False(Panel(PANEL_ID.RankPanel_ZongZhanLi).isVisable);
        Assert.Equal("6", ReadRequest<GetTopnRequest>(160).type);
        Reply(2160, Topn(new TopnUnit() { rankNo = 3, name = "Ann", level = 12, num = 9 }));
        Assert.Empty(Rows(PANEL_ID.RankPanel_JiNiangZongXingShu));
        // A positive own rank, 3 here, is shown as it is.
        Assert.Equal("3", Panel(PANEL_ID.RankPanel_JiNiangZongXingShu).basePanel.view[0].GetComponent<RankBar>().selfRank.text);

        Click(Rank + "jiniangzongshu");
        Assert.Equal("3", ReadRequest<GetTopnRequest>(160).type);
        Reply(2160, Topn(new TopnUnit() { rankNo = 2, name = "Ann", num = 1 }, new TopnUnit() { rankNo = 1, name = "Cid", num = 3 }));
        // The arena tab lists Cid's num 3 as a title name rather than as a number.
        Assert.Equal(new[] { "Cid Arena Title 3" }, Rows(PANEL_ID.RankPanel_RealTimePanel).ToArray());

        Click(Rank + "guildLevel");
        ReadRequest(239);
        UnionLevelRankResponse guilds = new UnionLevelRankResponse() { self_rank = -1 };
        guilds.ranks.Add(new UnionRankData() { union_name = "Iron Tide", icon = 1, leader_name = "Cid", num = 12000, level = 2 });
        guilds.ranks.Add(new UnionRankData() { union_name = "Sea Wolves", icon = 2, leader_name = "Dee", num = 9000, level = 1 });
        Reply(2239, guilds);
        Player.Step(3);
        GuildRankBar[] bars = Panel(PANEL_ID.RankPanel_GuildLevel).basePanel.grid[0].GetComponentsInChildren<GuildRankBar>();
        Assert.Equal(new[] { "Iron Tide 2", "Sea Wolves 1" }, System.Array.ConvertAll(bars, b => b.guildName.text + " " + b.desc1.text));
        // rankNum follows the reply's order, so the second guild is 2.
        Assert.Equal(2, bars[1].model.rankNum);

        Click(Rank + "guildCrystal");
        ReadRequest(238);
        Reply(2238, guilds);
        Player.Step(3);
        bars = Panel(PANEL_ID.RankPanel_GuildCrystal).basePanel.grid[0].GetComponentsInChildren<GuildRankBar>();
        // The crystal tab reuses the same reply but shows num where the level tab showed level.
        Assert.Equal(new[] { "Iron Tide 12000", "Sea Wolves 9000" }, System.Array.ConvertAll(bars, b => b.guildName.text + " " + b.desc1.text));
        Close();
    }
}
