using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// The guild: find, create or join a guild; manage it; the resource war.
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

    static CacheSoul Soul(long id, int soulId, int level, int battleState = 0)
    {
        return new CacheSoul() { id = id, soulId = soulId, level = level, battleState = battleState, equips = "0,0,0,0,0,0", quality = 1,
            skill_lv_1 = 1, skill_lv_2 = 1, skill_lv_3 = 1, skill_lv_4 = 1, skill_lv_5 = 1 };
    }

    // The cache update the server pushes before the dissolve and leave replies (2252.cache.json, 2256.cache.json):
    // CacheResponse {cache: {optType 2, roler {union_id 0, union_job 0}}} (zeros protobuf-net would leave out).
    static void NoGuildCache()
    {
        UnitySingleton<LoginNetLogicHandler>.Instance.HandleLogic(2015, 0, new byte[] { 0x0A, 0x0A, 0x08, 0x02, 0x32, 0x06, 0xE0, 0x01, 0x00, 0x80, 0x02, 0x00 });
    }

    static string Text(string path)
    {
        return Program.Find(path).GetComponent<UILabel>().text;
    }

    // familyB opens the guild panel on the guild list (page 1 from the server) with only the no-guild tabs;
    // applying to a guild marks its row, a full guild only shows the tip; creating needs an emblem and a name, then the
    // reply (after the cache update that gives the guild id) shows the own guild and its tabs, also when opened again.
    [Fact]
    public void GuildListApplyAndCreate()
    {
        EnterAtLevel15();
        UICamera.Click(HubButton("familyB"));
        Assert.Equal(1, ReadRequest<GetUnionListRequest>(242).page);
        Assert.Null(Program.Find("MainScene/GuildPanel(Clone)/myGuildTabs/guildResDef"));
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
        // A reset turns the emblems to the next page, which wraps to the table's start.
        Click(Create + "/btn_reset_emblem");
        ReadRequest(263);
        Reply(2263, new ResetUnionEmblemResponse());
        Assert.Equal("New emblems are shown.", LastTip());
        Click(Create + "/emblem[2]");
        Click(Create + "/chuangjian");
        Assert.Equal("Enter a name for the guild.", LastTip());
        Program.Find(Create + "/nameInput").GetComponent<UIInput>().value = "Sea Wolves";
        Click(Create + "/chuangjian");
        CreateUnionRequest create = ReadRequest<CreateUnionRequest>(240);
        Assert.Equal("Sea Wolves", create.name);
        Assert.Equal(3, create.emblem_id);
        Reply(2015, new CacheResponse() { cache = { new CacheUnit() { optType = 2, roler = new CacheRoler() { union_id = 9100, union_job = 1 } } } });
        Reply(2240, new CreateUnionReponse());
        Assert.Equal("The guild is founded.", LastTip());
        Assert.NotNull(Program.Find("MainScene/GuildPanel(Clone)/myGuildTabs/guildResDef"));
        Assert.Null(Program.Find("MainScene/GuildPanel(Clone)/noGuildTabs"));
        Assert.False(Panel(PANEL_ID.Guild_Create_Panel).isVisable);
        Assert.True(Panel(PANEL_ID.Guild_mine_Panel).isVisable);
        ReadRequest(241);
        Reply(2241, new GetUnionInfoReponse() { name = "Sea Wolves", level = 1, emblem_id = 3, mem_job = 1, member_num = 1, member_maxNum = "30", notice = "Hi" });
        Assert.Equal("Sea Wolves", Singleton<DataPool>.Instance.roleInfo.union_name);
        Assert.Equal("Leader", Text("MainScene/Guild_mine_Panel(Clone)/Sprite/guildInfo/zhiwei"));
        Click("MainScene/GuildPanel(Clone)/fanghuiB");
        UICamera.Click(HubButton("familyB"));
        ReadRequest(241);
        Assert.True(Panel(PANEL_ID.Guild_mine_Panel).isVisable);
        Close();
    }

    // The refusals and removals the guild replies carry: a failed search and an empty random list only tip; a member
    // (job 3) sees "leave" where a leader sees "dissolve", and leaving sends the exit request, whose reply (after the
    // cache update that clears the guild id) clears the guild name and shows the list with its guilds; a kick reply
    // drops the member's row and asks for the guild again.
    [Fact]
    public void RefusedSearchesLeavingAndKicking()
    {
        EnterAtLevel15();
        UICamera.Click(HubButton("familyB"));
        ReadRequest(242);
        Program.Find(NoGuild + "/searchInput").GetComponent<UIInput>().value = "Nobody";
        Click(NoGuild + "/search");
        Assert.Equal("Nobody", ReadRequest<SearchUnionRequest>(245).name_or_id);
        Reply(2245, new SearchUnionReponse() { result = UnionResult.UNION_FAILURE });
        Assert.Equal("No guild goes by that name.", LastTip());
        Assert.False(Panel(PANEL_ID.Guild_Search_Result_Panel).isVisable);
        Click(NoGuild + "/randomGuild");
        ReadRequest(255);
        Reply(2255, new GetRandomUnionListReponse());
        Assert.Equal("No other guilds are looking for members.", LastTip());
        Assert.False(Panel(PANEL_ID.Guild_RandomList_Panel).isVisable);
        Close();

        EnterAtLevel15(new CacheUnit() { optType = 2, roler = new CacheRoler() { union_id = 9100, union_job = 3 } });
        UICamera.Click(HubButton("familyB"));
        ReadRequest(241);
        Reply(2241, new GetUnionInfoReponse() { name = "Sea Wolves", level = 1, emblem_id = 1, member_num = 2 });
        Click("MainScene/Guild_mine_Panel(Clone)/guildMember");
        ReadRequest(246);
        GetUnionMemberListReponse members = new GetUnionMemberListReponse();
        members.unit.Add(new UnionMemberUnit() { id = 10086, name = "Ann", job = 3 });
        members.unit.Add(new UnionMemberUnit() { id = 20001, name = "Bram", job = 4 });
        Reply(2246, members);
        Player.Step(3);
        Reply(2248, new OperateMemberJobReponse() { operate = 0, unit = { new UnionMemberUnit() { id = 20001 } } });
        Assert.Single(Singleton<GuildModel>.Instance.memberList);
        ReadRequest(241);
        Player.Step(3);
        Assert.Null(Program.Find("MainScene/Guild_Member_Panel(Clone)/grid/chengyuanlist(Clone)#1"));
        Click("MainScene/Guild_Member_Panel(Clone)/guanbi");

        Click("MainScene/Guild_mine_Panel(Clone)/guildGuanli");
        Assert.Equal("Leave the guild", Text("MainScene/Guild_guanli_Panel(Clone)/exitOrDismiss"));
        Click("MainScene/Guild_guanli_Panel(Clone)/dissolveGuild");
        Player.Step(1);
        Assert.Equal("Leave the guild?", Text("MainScene/ConfirmPanelV2(Clone)/txtDesc"));
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        ReadRequest(256);
        NoGuildCache();
        Reply(2256, new ExitUnionReponse());
        Assert.Equal("", Singleton<DataPool>.Instance.roleInfo.union_name);
        Assert.True(Panel(PANEL_ID.Guild_noJoin_Panel).isVisable);
        Assert.False(Panel(PANEL_ID.Guild_guanli_Panel).isVisable);
        ReadRequest(242);
        Reply(2242, new GetUnionListReponse() { page = 1, unit = { Guild(9001, "Iron Tide", 12, 1) } });
        Player.Step(3);
        Assert.Equal("Iron Tide", Text(NoGuild + "/grid/guild(Clone)/guildNameLab"));
        Close();
    }

    // A leader's guild opens on its own panel; a member is promoted through the operate panel and the confirm
    // panel; the join rule refuses a level below 15; a leader with members left cannot dissolve; the gold donation is
    // spent for today (its button is off), the diamond one goes out and its reply shows what it gave.
    [Fact]
    public void ManageMembersRuleDissolveAndDonate()
    {
        EnterAtLevel15(new CacheUnit() { optType = 2, roler = new CacheRoler() { union_id = 9100, union_job = 1, union_last_gold_donate_time = 1767230000 } });
        UICamera.Click(HubButton("familyB"));
        Assert.True(Panel(PANEL_ID.Guild_mine_Panel).isVisable);
        ReadRequest(241);
        Reply(2241, new GetUnionInfoReponse() { name = "Sea Wolves", level = 1, emblem_id = 1, mem_job = 1, member_num = 3, member_maxNum = "30", limit_level = 10 });

        Click("MainScene/Guild_mine_Panel(Clone)/guildMember");
        ReadRequest(246);
        GetUnionMemberListReponse members = new GetUnionMemberListReponse();
        members.unit.Add(new UnionMemberUnit() { id = 10086, name = "Ann", job = 1, level = 15 });
        members.unit.Add(new UnionMemberUnit() { id = 20001, name = "Bram", job = 4, level = 14, offline_time = 1767200000 });
        Reply(2246, members);
        Player.Step(3);
        const string Bram = "MainScene/Guild_Member_Panel(Clone)/grid/chengyuanlist(Clone)#1";
        Assert.Null(Program.Find("MainScene/Guild_Member_Panel(Clone)/grid/chengyuanlist(Clone)#0/caozuo"));
        Assert.Equal(new[] { "Member", "Offline" }, new[] { Text(Bram + "/jobLab"), Text(Bram + "/onlineStateLab") });
        Click(Bram + "/caozuo");
        Assert.Equal(20001, ReadRequest<GetRoleInfoRequest>(270).id);
        Reply(2270, new GetRoleInfoResponse() { unit = new FriendInfoUnit() { id = 20001, name = "Bram", friendState = 3 } });
        Click("MainScene/OperateListPanel(Clone)/jiangzhi");
        Assert.Equal("Bram holds the lowest rank already.", LastTip());
        Click("MainScene/OperateListPanel(Clone)/shengzhi");
        Player.Step(1);
        Assert.Equal("Make Bram Elite?", Text("MainScene/ConfirmPanelV2(Clone)/txtDesc"));
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        OperateMemberJobRequest operate = ReadRequest<OperateMemberJobRequest>(248);
        Assert.Equal(new long[] { 20001, 1 }, new long[] { operate.id, operate.operate });
        Assert.False(Panel(PANEL_ID.Guild_Member_Operate_panel).isVisable);
        Reply(2248, new OperateMemberJobReponse() { operate = 1, unit = { new UnionMemberUnit() { id = 20001, job = 3 } } });
        Player.Step(3);
        Assert.Equal("Elite", Text(Bram + "/jobLab"));
        Click("MainScene/Guild_Member_Panel(Clone)/guanbi");

        const string Guanli = "MainScene/Guild_guanli_Panel(Clone)";
        Click("MainScene/Guild_mine_Panel(Clone)/guildGuanli");
        Assert.Equal("Dissolve the guild", Text(Guanli + "/exitOrDismiss"));
        Click(Guanli + "/changeLevel");
        Player.Step(1);
        Program.Find("MainScene/comInputPan(Clone)/normalInput").GetComponent<UIInput>().value = "5";
        Click("MainScene/comInputPan(Clone)/okBtn");
        Assert.Equal("The level limit runs from 15 to 100.", LastTip());
        Click(Guanli + "/dissolveGuild");
        Player.Step(1);
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        Assert.Equal("Members remain: the guild cannot be dissolved.", LastTip());
        Click(Guanli + "/guanbi");

        Click("MainScene/Guild_mine_Panel(Clone)/guildGongxian");
        const string Donate = "MainScene/Guild_Activity_Panel(Clone)";
        Assert.Equal("Donated today already.", Text(Donate + "/goldState"));
        Click(Donate + "/donateDiamond");
        Assert.Equal(2, ReadRequest<MemberDonateRequest>(254).type);
        Reply(2254, new MemberDonateReponse() { type = 2, reward = new CommonReward() { gold = 500 } });
        Assert.Equal("Guild money +2000, contribution +2.", LastTip());
        ReadRequest(241);
        Close();
    }

    // Dissolving: the founder alone dissolves the guild; the server's cache update clears the guild id and job
    // before the reply, so the guild list goes to the no-guild panel and familyB opens it again with the no-guild tabs.
    [Fact]
    public void DissolveShowsTheGuildList()
    {
        EnterAtLevel15(new CacheUnit() { optType = 2, roler = new CacheRoler() { union_id = 9100, union_job = 1 } });
        UICamera.Click(HubButton("familyB"));
        ReadRequest(241);
        Reply(2241, new GetUnionInfoReponse() { name = "Sea Wolves", level = 1, emblem_id = 3, mem_job = 1, member_num = 1 });
        Click("MainScene/Guild_mine_Panel(Clone)/guildGuanli");
        Click("MainScene/Guild_guanli_Panel(Clone)/dissolveGuild");
        Player.Step(1);
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        ReadRequest(252);
        NoGuildCache();
        Reply(2252, new DismissUnionReponse());
        Assert.Equal(1, ReadRequest<GetUnionListRequest>(242).page);
        Reply(2242, new GetUnionListReponse() { page = 1, unit = { Guild(9001, "Iron Tide", 12, 1), Guild(9003, "Gale Wing", 8, 3) } });
        Player.Step(3);
        Assert.Equal("Gale Wing", Text(NoGuild + "/grid/guild(Clone)#1/guildNameLab"));
        Assert.Null(Program.Find("MainScene/GuildPanel(Clone)/myGuildTabs"));
        Click("MainScene/GuildPanel(Clone)/fanghuiB");
        UICamera.Click(HubButton("familyB"));
        ReadRequest(242);
        Assert.NotNull(Program.Find("MainScene/GuildPanel(Clone)/noGuildTabs"));
        Assert.True(Panel(PANEL_ID.Guild_noJoin_Panel).isVisable);
        Close();
    }

    // Messages and invitations: a leader sees an application with its accept and reject buttons; accepting
    // asks for the list again (result 1), a rejected one leaves the list; an invitation goes out by name and its reply
    // closes the panel. A member below vice leader sees no buttons and cannot invite.
    [Fact]
    public void ApplicationsAndInvitations()
    {
        EnterAtLevel15(new CacheUnit() { optType = 2, roler = new CacheRoler() { union_id = 9100, union_job = 1 } });
        UICamera.Click(HubButton("familyB"));
        ReadRequest(241);
        Reply(2241, new GetUnionInfoReponse() { name = "Sea Wolves", level = 1, emblem_id = 1 });
        Click("MainScene/GuildPanel(Clone)/myGuildTabs/guildMessage");
        ReadRequest(244);
        GetUnionMessageListResponse messages = new GetUnionMessageListResponse();
        messages.unit.Add(new MessageUnit() { id = 55, role_id = 20003, union_or_role_name = "Dora", message_type = 1, message_create_time = 1767220000 });
        messages.unit.Add(new MessageUnit() { id = 56, role_id = 20004, union_or_role_name = "Edda", message_type = 1, message_create_time = 1767210000 });
        Reply(2244, messages);
        Player.Step(3);
        const string Item = "MainScene/Guild_Message_Panel(Clone)/grid/messager(Clone)";
        Assert.Equal("Dora asks to join.", Text(Item + "#0/messagerLab1"));
        Click(Item + "#0/tongyiBtn");
        HandleApplyMessageRequest agree = ReadRequest<HandleApplyMessageRequest>(253);
        Assert.Equal(new long[] { 55, 1 }, new long[] { agree.message_id, agree.is_agree });
        Reply(2253, new HandleApplyMessageResponse() { message_id = 55, result = 1 });
        ReadRequest(244);
        Click(Item + "#1/rejectBtn");
        Assert.Equal(0, ReadRequest<HandleApplyMessageRequest>(253).is_agree);
        Reply(2253, new HandleApplyMessageResponse() { message_id = 56 });
        Player.Step(3);
        Assert.Single(Singleton<GuildModel>.Instance.messageList);
        Assert.Equal("Dora asks to join.", Text(Item + "/messagerLab1"));

        Click("MainScene/GuildPanel(Clone)/myGuildTabs/myConsortia");
        ReadRequest(241);
        Click("MainScene/Guild_mine_Panel(Clone)/guildInvite");
        Program.Find("MainScene/guildInvitePanel(Clone)/nameInput").GetComponent<UIInput>().value = "Finn";
        Click("MainScene/guildInvitePanel(Clone)/sureBtn");
        Assert.Equal("Finn", ReadRequest<InviteRoleRequest>(247).name_or_id);
        Reply(2247, new InviteRoleReponse());
        Assert.Equal("The invitation is sent.", LastTip());
        Assert.False(Panel(PANEL_ID.Guild_Invite_Panel).isVisable);

        Reply(2015, new CacheResponse() { cache = { new CacheUnit() { optType = 2, roler = new CacheRoler() { union_job = 4 } } } });
        Click("MainScene/Guild_mine_Panel(Clone)/guildInvite");
        Assert.Equal("Only the leader and vice leader can do that.", LastTip());
        Click("MainScene/GuildPanel(Clone)/myGuildTabs/guildMessage");
        ReadRequest(244);
        Reply(2244, messages);
        Player.Step(3);
        Assert.Null(Program.Find(Item + "/tongyiBtn"));
        Close();
    }

    // The defence tab asks for the own guild's defence (no guild id) and fills the player's slots from the
    // reply; a hero already defending is refused, another is sent into the empty slot; a finished watch is collected
    // and a running one recalled after the confirm, each reply clearing its slot.
    [Fact]
    public void DefenceHeroesSendCollectAndRecall()
    {
        EnterAtLevel15(new CacheUnit() { optType = 1, soul = Soul(501, 3101, 10) },
            new CacheUnit() { optType = 1, soul = Soul(502, 5103, 8) },
            new CacheUnit() { optType = 1, soul = Soul(503, 6202, 5, 3) },
            new CacheUnit() { optType = 2, roler = new CacheRoler() { union_id = 9100, union_job = 1 } });
        UICamera.Click(HubButton("familyB"));
        ReadRequest(241);
        Reply(2241, new GetUnionInfoReponse() { name = "Sea Wolves", level = 2, emblem_id = 1 });
        Click("MainScene/GuildPanel(Clone)/myGuildTabs/guildResDef");
        Assert.Null(ReadRequest<GetGuildDefenceSoulsRequest>(402)._guild_id);
        GetGuildDefenceSoulsResponse defence = new GetGuildDefenceSoulsResponse() { guild_name = "Sea Wolves", guild_icon = 2, guild_crystal = 5400 };
        defence.defence_soul.Add(new DefenceSoul() { pid = 501, sid = 3101, level = 10, end_time = 1767220000, role_id = 10086, reward_gold = 800 });
        defence.defence_soul.Add(new DefenceSoul() { pid = 7001, sid = 5103, level = 12, end_time = 1767260000, role_id = 20001 });
        defence.defence_soul.Add(new DefenceSoul() { pid = 503, sid = 6202, level = 5, end_time = 1767250000, role_id = 10086 });
        Reply(2402, defence);
        Player.Step(3);
        const string Def = "MainScene/guild_def_pan(Clone)";
        Assert.Equal(new[] { "Collect", "Recall", "Send a hero" },
            new[] { Text(Def + "/slot[0]/BtnNameLab"), Text(Def + "/slot[1]/BtnNameLab"), Text(Def + "/slot[2]/BtnNameLab") });
        Assert.Equal("Celes", Text(Def + "/slot[1]/nameLabel"));
        Assert.Equal(3, Program.Find(Def + "/defenders").transform.childCount);

        Click(Def + "/slot[2]/dispatchBtn");
        Player.Step(2);
        Click("MainScene/jiniangjiemian(Clone)/soulGrid/6202");
        Assert.Equal("This hero defends already.", LastTip());
        Click("MainScene/jiniangjiemian(Clone)/soulGrid/5103");
        Assert.Equal(502, ReadRequest<AddDefenceSoulRequest>(401).pid);
        Assert.False(Panel(PANEL_ID.Guild_ResDef_Choose_Hero_Panel).isVisable);
        AddDefenceSoulResponse added = new AddDefenceSoulResponse();
        added.defence_soul.AddRange(defence.defence_soul);
        added.defence_soul.Add(new DefenceSoul() { pid = 502, sid = 5103, level = 8, end_time = 1767260000, role_id = 10086 });
        Reply(2401, added);
        Assert.Equal("Brina", Text(Def + "/slot[2]/nameLabel"));
        Assert.Equal(502, Singleton<GuildModel>.Instance.resDefSoulDic[2].pid);

        Click(Def + "/slot[0]/dispatchBtn");
        Assert.Equal(501, ReadRequest<GetRewardDefenceSoulRequest>(404).pid);
        Reply(2404, new GetRewardDefenceSoulResponse() { reward_gold = 800 });
        Assert.NotNull(Program.Find("MainScene/huodewupinjiemian(Clone)"));
        Assert.Equal("Send a hero", Text(Def + "/slot[0]/BtnNameLab"));
        Assert.False(Singleton<GuildModel>.Instance.resDefSoulDic.ContainsKey(0));

        Click(Def + "/slot[1]/dispatchBtn");
        Player.Step(1);
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        Assert.Equal(503, ReadRequest<CancelDefenceSoulRequest>(403).pid);
        Reply(2403, new CancelDefenceSoulResponse());
        Assert.Equal("Send a hero", Text(Def + "/slot[1]/BtnNameLab"));
        Close();
    }

    // The war tab lists the guilds to raid; the captain sponsors an attack on one, cannot start without heroes,
    // filters the heroes by job (the sniper job shows its table row), cannot take a hero in guild defence, taps a
    // hero into the first place and joins with it; the start reply builds the fight (enemy matrix from the
    // defence souls, map 17) and the guild_fight scene; its fight panel asks the server to load, the pushes start the
    // clock and move the crystals, the end push opens the result, whose button goes back to the Main scene.
    [Fact]
    public void ResourceWarAttackAndFight()
    {
        EnterAtLevel15(new CacheUnit() { optType = 1, soul = Soul(501, 3101, 10) },
            new CacheUnit() { optType = 1, soul = Soul(503, 6202, 32, 3) },
            new CacheUnit() { optType = 2, roler = new CacheRoler() { union_id = 9100, union_job = 1 } });
        UICamera.Click(HubButton("familyB"));
        ReadRequest(241);
        Reply(2241, new GetUnionInfoReponse() { name = "Sea Wolves", level = 2, emblem_id = 1 });
        Click("MainScene/GuildPanel(Clone)/myGuildTabs/guildResWar");
        ReadRequest(400);
        GetMainResponse main = new GetMainResponse() { start_hour = 0, end_hour = 24, can_attack = 3 };
        main.guilds.Add(new WarGuild() { id = 9201, name = "Iron Tide", icon = 1, crystal = 3000, level = 3 });
        Reply(2400, main);
        Player.Step(2);
        const string War = "MainScene/guild_res_war_pan1(Clone)";
        Assert.Equal("Iron Tide", Text(War + "/guild[4]/name1"));
        Click(War + "/guild[4]");
        Assert.Equal(9201, ReadRequest<GetGuildDefenceSoulsRequest>(402).guild_id);

        const string Info = "MainScene/guild_atc_pan(Clone)";
        Click(Info + "/defender/sponsorAttBtn");
        Assert.Equal(9201, ReadRequest<ReadyWarResponse>(405).war_id);
        Reply(2405, new ReadyWarResponse() { war_id = 10086, guild_id = 9201, name = "Iron Tide", icon = 1, crystal = 3000, level = 3,
            attack_roles = { new AttackRole() { role_id = 10086, role_name = "Ann" } } });
        Player.Step(2);
        Assert.Equal("x1", Text(Info + "/attackers"));
        Click(Info + "/attakBtn");
        Assert.Equal("Choose your heroes first.", LastTip());

        Click(Info + "/attackRoles/GuildResWarAtkItem(Clone)");
        Player.Step(2);
        const string Select = "MainScene/guild_res_war_heroSelect(Clone)";
        Click(Select + "/juji");
        Assert.Equal("Jobinfo Client 6", Text(Select + "/jobNameLab"));
        Assert.Null(Program.Find(Select + "/mGrid/503 : 6202 :  Celes"));
        Click(Select + "/all");
        Click(Select + "/mGrid/503 : 6202 :  Celes");
        Assert.Equal("This hero is in guild defense.", LastTip());
        Click(Select + "/mGrid/501 : 3101 :  Aria");
        Assert.Equal(501, Singleton<GuildModel>.Instance.tempPkDatas[0].dbID);
        Click(Select + "/startFightBtn");
        JoinReadyWarRequest join = ReadRequest<JoinReadyWarRequest>(406);
        Assert.Equal(new long[] { 10086, 501 }, new long[] { join.war_id, join.attack_soul_ids[0] });
        Reply(2406, new PushAttackRoleJoin() { role = new AttackRole() { role_id = 10086, role_name = "Ann",
            souls = { new AttackSoul() { pid = 501, sid = 3101, level = 10, role_id = 10086 } } } });

        Click(Info + "/attakBtn");
        ReadRequest(409);
        PushWarReady ready = new PushWarReady() { def_crystal = 3000 };
        ready.def_souls.Add(new WarSoul() { pid = 7001, sid = 5103, role_id = 20501, role_name = "Gus" });
        ready.atk_souls.Add(new WarSoul() { pid = 501, sid = 3101, role_id = 10086, role_name = "Ann" });
        ready.def_pos.Add(new WarPos() { idx = 2, soul_pid = 7001 });
        ready.atk_pos.Add(new WarPos() { idx = 0, soul_pid = 501 });
        Reply(2409, ready);
        ReadyFightModel fight = DataPool.shareFightData.readyFightModel;
        Assert.Equal(17, fight.mapIndex);
        Assert.Equal(new[] { 5103, 2 }, new[] { fight.enemyMatrix[0].soulId, fight.enemyMatrix[0].pos });
        Assert.Equal("GuildResWar", Singleton<GameStateManager>.Instance.fsm.curStateName);
        Player.Step(200);
        Assert.IsType<GuildReadyFightScene>(Singleton<SceneMgr>.Instance.current);
        Assert.True(Panel(PANEL_ID.GuildResWarFightPanel).isVisable);
        ReadRequest(410);
        Reply(2410, new ClientLoadedResponse() { cur_ready_role_num = 1, max_role_num = 1 });

        const string Fight = "GuildReadyFightScene/GuildFightPanel(Clone)";
        Assert.Equal(new[] { "Sea Wolves", "Iron Tide" }, new[] { Text(Fight + "/leftView/guildName"), Text(Fight + "/rightView/guildName") });
        Reply(2412, new PushAllClientLoaded() { end_time = 1767230000 + 300 });
        Assert.True(Program.Find(Fight + "/time").GetComponent<TimeWarch>().enabled);
        Reply(2414, new PushWarCrystal() { side = 1, cur_num = 400 });
        Assert.Equal("400/0", Text(Fight + "/leftView/CrystalNum"));
        // Ann's hero takes 400 of the defender's crystals: her side's gained count, also when the panel opens again.
        Reply(2414, new PushWarCrystal() { side = 2, cur_num = 2600, soul_pid = 501 });
        Assert.Equal("400", Text(Fight + "/leftView/getCrystalNum"));
        GameTools.ClosePanelID(PANEL_ID.GuildResWarFightPanel);
        GameTools.OpenPanelID(PANEL_ID.GuildResWarFightPanel);
        Assert.Equal("400", Text(Fight + "/leftView/getCrystalNum"));
        Reply(2416, new PushWarEnd() { best_role_name = "Ann", best_role_kill = 3, self_kill = 3, reward_gold = 900, reward_crystal = 400 });
        Assert.Equal(GuildFightCurLevelState.end, CurGuildFightManager.current.curLevelState);
        const string Result = "GuildReadyFightScene/guild_res_war_results(Clone)";
        Assert.Equal(new[] { "Ann", "900", "400" }, new[] { Text(Result + "/mvpName"), Text(Result + "/getGoldNum"), Text(Result + "/getCrystalNum") });
        Click(Result + "/sureBtn");
        Player.Step(200);
        Assert.Equal("gamsStart", Singleton<GameStateManager>.Instance.fsm.curStateName);
        Assert.IsType<MainScene>(Singleton<SceneMgr>.Instance.current);
        Close();
    }
}
