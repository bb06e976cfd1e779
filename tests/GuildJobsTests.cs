using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// Jobs 29-32 of issue 23 (section G, the guild): find, create or join a guild; manage it; the resource war.
public class GuildJobsTests
{
    const string NoGuild = "MainScene/Guild_noJoin_Panel(Clone)";
    const string Create = "MainScene/Guild_Create_Panel(Clone)";

    // The guild opens at role level 15: a set unit of the cache raises Ann from 12 and gives her gold and diamonds.
    static MainUI EnterAtLevel15(params CacheUnit[] more)
    {
        MainUI hub = EnterMainScene(more);
        Reply(2015, new CacheResponse() { cache = { new CacheUnit() { optType = 2, roler = new CacheRoler() { level = 15, gold = 5000, diamond = 300 } } } });
        return hub;
    }

    static SimpleUnionUnit Guild(long id, string name, int members, int state)
    {
        return new SimpleUnionUnit() { id = id, name = name, member_num = members, member_maxNum = 30, level = 2, owner_name = "Bram", state = state, limit_level = 20 };
    }

    static string Text(string path)
    {
        return Program.Find(path).GetComponent<UILabel>().text;
    }

    // Job 29: familyB opens the guild panel on the guild list (page 1 from the server); applying to a guild marks its
    // row, a full guild only shows the tip; creating needs an emblem and a name, then the reply shows the own guild.
    [Fact]
    public void GuildListApplyAndCreate()
    {
        EnterAtLevel15();
        UICamera.Click(HubButton("familyB"));
        Assert.Equal(1, ReadRequest<GetUnionListRequest>(242).page);
        GetUnionListReponse list = new GetUnionListReponse() { page = 1 };
        list.unit.Add(Guild(9001, "Iron Tide", 12, 1));
        list.unit.Add(Guild(9002, "Blue Harbor", 30, 1));
        list.unit.Add(Guild(9003, "Gale Wing", 8, 3));
        Reply(2242, list);
        Player.Step(3);
        Assert.Equal(3, Singleton<GuildModel>.Instance.guildDic[1].Count);
        Assert.Equal("Blue Harbor", Text(NoGuild + "/grid/guild(Clone)#1/guildNameLab"));
        Assert.Equal("30/30", Text(NoGuild + "/grid/guild(Clone)#1/personNumLab"));
        Assert.Equal("Needs role level 20", Text(NoGuild + "/grid/guild(Clone)#2/showLab"));

        Click(NoGuild + "/grid/guild(Clone)#1/shenqing");
        Assert.Equal("This guild is full.", LastTip());
        Click(NoGuild + "/grid/guild(Clone)#0/shenqing");
        ApplyUnionRequest apply = ReadRequest<ApplyUnionRequest>(243);
        Assert.Equal(9001, apply.union_id);
        Reply(2243, new ApplyUnionResponse() { result = 2, union_id = 9001 });
        Assert.NotNull(Program.Find(NoGuild + "/grid/guild(Clone)#0/alreadyApplyBtn"));
        Assert.Null(Program.Find(NoGuild + "/grid/guild(Clone)#0/shenqing"));

        Click(NoGuild + "/createGuild");
        Player.Step(2);
        Click(Create + "/chuangjian");
        Assert.Equal("Choose an emblem first.", LastTip());
        Click(Create + "/emblem[2]");
        Click(Create + "/chuangjian");
        Assert.Equal("Enter a name for the guild.", LastTip());
        Program.Find(Create + "/nameInput").GetComponent<UIInput>().value = "Sea Wolves";
        Click(Create + "/chuangjian");
        CreateUnionRequest create = ReadRequest<CreateUnionRequest>(240);
        Assert.Equal("Sea Wolves", create.name);
        Assert.Equal(3, create.emblem_id);
        Reply(2240, new CreateUnionReponse());
        Assert.Equal("The guild is founded.", LastTip());
        Assert.False(Panel(PANEL_ID.Guild_Create_Panel).isVisable);
        Assert.True(Panel(PANEL_ID.Guild_mine_Panel).isVisable);
        ReadRequest(241);
        Reply(2241, new GetUnionInfoReponse() { name = "Sea Wolves", level = 1, emblem_id = 3, mem_job = 1, member_num = 1, member_maxNum = "30", notice = "Hi" });
        Assert.Equal("Sea Wolves", Singleton<DataPool>.Instance.roleInfo.union_name);
        Assert.Equal("Leader", Text("MainScene/Guild_mine_Panel(Clone)/Sprite/guildInfo/zhiwei"));
        Close();
    }
}
