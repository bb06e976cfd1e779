/*
 * Routes guild server results and guild-war events to the guild panels of the current scene, and
 * keeps the shared GuildModel in step with them. Each refresh or show method looks up its panel by
 * PANEL_ID in SceneMgr's current panel table and calls that panel's redraw method. The callbacks
 * first edit lists held in mGuildModel (messages, members, random guilds, attack roles) and then
 * trigger those refreshes. Most lookups use the as-cast result without a null check, so those
 * panels must already be registered in the current scene with the expected type. Guild-war fight
 * methods act only while the fight panel is visible, and otherwise drop the event.
 */
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using Blade;
using Core;
using System.Collections.Generic;

public class GuildManager : Singleton<GuildManager>
{
	public void refreshGuildCreatePanel()
	{
		CreateGuildPanel createUnionRequestPanel = (Singleton<SceneMgr>.Instance.current.panels [PANEL_ID.Guild_Create_Panel]) as CreateGuildPanel;
		createUnionRequestPanel.ResetUnionEmblem();

	}

	public void showMyGuildPanel()
	{
		GuildPanel guildPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildPanel]) as GuildPanel;
		guildPanel.showMyGuild();
	}

	public void showGuildListdPanel()
	{
		GuildPanel guildPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildPanel]) as GuildPanel;
		guildPanel.showGuildList();
	}

	public void refreshGuildInfoPanel()
	{
		GuildMinePanel guildMinePanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_mine_Panel]) as GuildMinePanel;
		guildMinePanel.initView();
	}

	public void refreshGuildList()
	{
		// A union_id of 0 picks the no-join list panel (GuildListPanel). Any other value picks the
		// joined-guild list panel.
		bool haveJionUnion = Singleton<DataPool>.Instance.roleInfo.union_id != 0;
		if(haveJionUnion)
		{
			GuildListPanelForHadGuild panel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Join_Panel]) as GuildListPanelForHadGuild;
			panel.initView();
		}
		else
		{
			GuildListPanel panel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_noJoin_Panel]) as GuildListPanel;
			panel.initView();
		}
	}

	/// <summary>
	/// Dispatches on res.result. 1 switches GuildPanel to the player's own guild view, 2 marks the
	/// applied guild in whichever guild lists are visible, 3 sets message_type 3 on matching
	/// messages, and 4 removes the message. Any other value does nothing.
	/// </summary>
	public void onApplyCallback(ApplyUnionResponse res)
	{
		switch(res.result)
		{
		case 1:
			showMyGuildPanel();
			break;
		case 2:
			// Each of the three lists is updated only if visible, and all three are checked, so
			// several of them can refresh for one response.
			GuildListPanel guildListPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_noJoin_Panel]) as GuildListPanel;
			if(guildListPanel.isVisable)
			{
				guildListPanel.updataItem((long)res.union_id);
			}

			GuildSearchResultPanel guildsearchResultPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Search_Result_Panel]) as GuildSearchResultPanel;
			if(guildsearchResultPanel.isVisable)
			{
				// The model entry is changed before initView, so a redraw that reads mGuildModel
				// shows state 2.
				mGuildModel.searchedGuild.state = 2;
				guildsearchResultPanel.initView();
			}

			GuildRandomListPanel randopmGuildListPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_RandomList_Panel]) as GuildRandomListPanel;
			if(randopmGuildListPanel.isVisable)
			{
				// Only the first random guild whose id equals res.union_id is marked. The whole
				// list is redrawn even if none matched.
				foreach(SimpleUnionUnit guild in mGuildModel.guildRandomList)
				{
					if(guild.id == res.union_id)
					{
						guild.state = 2;
						break;
					}
				}
				randopmGuildListPanel.initRandomGuildList();
			}


			break;
		case 3:
			// Unlike the random-list loop, this one has no break, so every message with the
			// matching id is changed before the single redraw.
			foreach(var item in mGuildModel.messageList)
			{
				if (item.id == res.message_id)
				{
					item.message_type = 3;
				}
			}
			refreshMessageList();
			break;
		case 4:
			deleteGuildMessageItem(res.message_id);
			break;

		}
	}

	public void refreshMessageList()
	{
		GuildMessagePanel guildMessagePanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Message_Panel]) as GuildMessagePanel;
		guildMessagePanel.initMessageList();
	}

	public void refreshRandomGuildList()
	{
		GuildRandomListPanel guildMessagePanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_RandomList_Panel]) as GuildRandomListPanel;
		guildMessagePanel.initRandomGuildList();
	}

	public void refreshGuildMemberList()
	{
		GuildMemberPanel guildMemberPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Member_Panel]) as GuildMemberPanel;
		guildMemberPanel.initMemberList();
	}

	public void refreshGuildGuanliPanel()
	{
		GuildGuanliPanel guildGuanliPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_guanli_Panel]) as GuildGuanliPanel;
		guildGuanliPanel.initView();
	}

	/// <summary>
	/// For each changed member, copies job onto every entry of mGuildModel.memberList with the same
	/// id. Duplicates in either list are all visited.
	/// </summary>
	public void changeGuildMemnerInfo(List<UnionMemberUnit> members, bool isKickOut = false)
	{

		foreach(UnionMemberUnit changeMember in members)
		{
			foreach(UnionMemberUnit member in mGuildModel.memberList)
			{
				if(changeMember.id == member.id)
				{
					// With isKickOut, only the first match found is removed. The method then
					// returns at once, so later entries, the transfer branch and the final refresh
					// are skipped, and the foreach over memberList does not continue after the
					// removal. The follow-up request asks the server for guild info again.
					if(isKickOut)
					{
						CollectionHelper.Remove(mGuildModel.memberList, member);
						refreshGuildMemberList();
                            //重新请求制作退会后没有公会时 通知
					    GGameMsgProcess.GetInstance().SendMessageGetGuildInfo();

						return;
					}
					member.job = changeMember.job;
				}
			}
		}
		//转让的时候
		if(members.Count > 1)
		{
			// Reached when one call carries more than one member. The mineGuildInfo.mem_job
			// reached through DataPool's manager is set to 2, and the info panel is redrawn.
			// Example: two entries update both matches, set mem_job 2, refresh the info panel,
			// then the member list.
			Singleton<DataPool>.Instance.mGuildManager.mGuildModel.mineGuildInfo.mem_job = 2;
			refreshGuildInfoPanel();
		}
		// Runs after the job copies so the member panel shows them. Example: a single entry with
		// job 3 updates its match and refreshes only the member list.
		refreshGuildMemberList();
	}

	public void deleteGuildMessageItem(long messageId)
	{
		// Removes only the first message with this id and breaks at once, so the foreach does not
		// go on over the changed list. With no match, nothing is refreshed.
		foreach(var item in mGuildModel.messageList)
		{
			if (item.id == messageId)
			{
				CollectionHelper.Remove(mGuildModel.messageList,item);
				refreshMessageList();
				break;
			}
		}
	}

	/// <summary>
	/// Bound to the GuildModel singleton when this manager is created. The list edits in this class
	/// go through it.
	/// </summary>
	public GuildModel mGuildModel = Singleton<GuildModel>.Instance;

    /// <summary>
    /// 刷新捐赠的信息
    /// </summary>
    public void refreshGuildMemberDonate()
    {
        GuildDonatePanel guildDonatePanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Donate_Panel]) as GuildDonatePanel;
        guildDonatePanel.initView();
    }

    /// <summary>
    /// 刷新防守面板
    /// </summary>
    /// <param name="res"></param>
    public void RefreshGuildResWarDefPanel(GetGuildDefenceSoulsResponse res)
    {

        //如果公会赛场打开 则直接刷新列表 不用刷新战斗使用的数据
        GuildResDefPanel panel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Res_Def_Panel]) as GuildResDefPanel;
        // The model and the hero slots are rewritten only while the defence panel is visible. When
        // it is hidden, resDefInfo keeps its previous value.
        if (panel.isVisable)
        {

            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.resDefInfo = res.defence_soul;

            // index runs across both loops, so the player's own entries fill hero slots in order.
            // Example: two own entries in defence_soul and one in self_end_soul go to slots 0, 1
            // and 2.
            int index = 0;
            foreach (DefenceSoul defSoul in res.defence_soul)
            {
                if (defSoul.role_id == Singleton<DataPool>.Instance.acountInfo.rolerId)
                {
                    Singleton<GuildModel>.Instance.setResDefHeroList(index, defSoul);
                    index++;
                    
                }
            }
            foreach (DefenceSoul defSoul in res.self_end_soul)
            {
                if (defSoul.role_id == Singleton<DataPool>.Instance.acountInfo.rolerId)
                {
                    Singleton<GuildModel>.Instance.setResDefHeroList(index, defSoul);
                    index++;
                }
            }

            panel.initView(res);
        }
        // Checked separately from the panel above, so one response can refresh both. This view
        // receives only defence_soul, not self_end_soul.
        GuildResWarInfoPanel defenderPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Res_War_Info_Panel]) as GuildResWarInfoPanel;
        if (defenderPanel.isVisable)
        {
            defenderPanel.defenderView.GetComponent<GuildResWarDefPanel>().defSouls = res.defence_soul;
            defenderPanel.defenderView.GetComponent<GuildResWarDefPanel>().initView();
        }

    }

    /// <summary>
    /// 刷新自己防守面板
    /// </summary>
    public void RefreshGuildResDefPanel()
    {
        GuildResDefPanel panel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Res_Def_Panel]) as GuildResDefPanel;
        panel.refreshDefSoul();
    }

    /// <summary>
    /// 显示公会战主界面
    /// </summary>
    public void showGuildResWarPanel()
    {
        GuildResWarPanel panel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Res_War_Panel]) as GuildResWarPanel;
        panel.initView();
    }

    /// <summary>
    /// show出出发面板 同时打开第二个面板
    /// </summary>
    public void showGuildResWarAttakerPanel()
    {
        // These lookups are guarded by ContainsKey and a null check. If the info panel is hidden,
        // it is opened before its attacker view is shown. insertTeam and LeaveTeam call this after
        // editing attack_roles.
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Guild_Res_War_Info_Panel))
        {
            GuildResWarInfoPanel panel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Res_War_Info_Panel]) as GuildResWarInfoPanel;
            if (panel != null)
            {
                if (!panel.isVisable)
                    GameTools.OpenPanelID(PANEL_ID.Guild_Res_War_Info_Panel);
                panel.showAttakPanel();
            }
        }
    }

    /// <summary>
    /// 关闭防守方面板
    /// </summary>
    public void closeResWarDefPanel()
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Guild_Res_War_Info_Panel))
        {
            GuildResWarInfoPanel panel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Res_War_Info_Panel]) as GuildResWarInfoPanel;
            panel.defenderView.SetActive(false);
            // The whole info panel closes only when its attacker view is also inactive. Otherwise
            // it stays open showing the attackers.
            if(!panel.attakerView.activeSelf)
                GameTools.ClosePanelID(PANEL_ID.Guild_Res_War_Info_Panel);
        }
    }

    /// <summary>
    /// 添加队伍
    /// </summary>
    /// <param name="role"></param>
    public void insertTeam(AttackRole role)
    {
        // Works as an upsert keyed by role_id. A role already in attack_roles is replaced in place
        // and keeps its position; otherwise it is appended. The attacker panel is shown either
        // way.
        for (int i = 0; i < mGuildModel.readyBattleInfo.attack_roles.Count; i++)
        {
            if (mGuildModel.readyBattleInfo.attack_roles[i].role_id == role.role_id)
            {
                mGuildModel.readyBattleInfo.attack_roles[i] = role;
                showGuildResWarAttakerPanel();
                return;
            }
        }
        mGuildModel.readyBattleInfo.attack_roles.Add(role);
        showGuildResWarAttakerPanel();
    }

    /// <summary>
    /// 离开队伍
    /// </summary>
    /// <param name="role"></param>
    public void LeaveTeam(AttackRole role)
    {
        //退出队伍时 如果队伍的掌旗使者离开或者队员离开
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Guild_Res_War_Info_Panel))
        {
            // Runs only when the info panel is registered. A leaving role whose role_id equals
            // readyBattleInfo.war_id shows tip 2168, closes the info and hero-choice panels, and
            // requests fresh main info instead of editing the list.
            if (role.role_id == mGuildModel.readyBattleInfo.war_id)
            {
                GameTools.CreateTip(2168);
                GameTools.ClosePanelID(PANEL_ID.Guild_Res_War_Info_Panel);
                GameTools.ClosePanelID(PANEL_ID.Guild_Res_War_Choose_Hero_Panel);
                GGameMsgProcess.GetInstance().SendGetResWarMainInfoMessage();
            }
            else
            {
                // Removes the first role with this role_id and stops. With no match, attack_roles
                // and the panel are left as they are.
                for (int i = 0; i < mGuildModel.readyBattleInfo.attack_roles.Count; i++)
                {
                    if (mGuildModel.readyBattleInfo.attack_roles[i].role_id == role.role_id)
                    {
                        mGuildModel.readyBattleInfo.attack_roles.RemoveAt(i);
                        showGuildResWarAttakerPanel();
                        break;
                    }
                }
            }
        }
    }


    /// <summary>
    /// Updates hero-grid cooldowns on the fight panel's left view, and only while that panel is
    /// visible. A public cooldown applies to every grid; otherwise only the grid with this dbId is
    /// touched.
    /// </summary>
    public void setSoulCD(long dbId, int cdTime, bool isSoulPubCd)
    {
        GuildFightPanel guildFightPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel]) as GuildFightPanel;
        if (guildFightPanel.isVisable)
        {
            var view = guildFightPanel.leftView.GetComponent<GuildFightSideView>();
            foreach (var item in view.heroGrids)
            {
                if (isSoulPubCd)
                {
                    // The remaining time is cdTime minus GameTools.GetServerTimeToCliend. Example:
                    // cdTime 1000 and 940 from that call give cd 60.
                    var cd = cdTime - GameTools.GetServerTimeToCliend();
                    // A cooldown is only ever raised. A grid already holding 80 keeps it when cd
                    // is 60.
                    if (item.GetComponent<GuildFight_HeroGrid>().cdTime < cd)
                    {
                        item.GetComponent<GuildFight_HeroGrid>().cdTime = cd ;
                        item.GetComponent<GuildFight_HeroGrid>().cdMaxTime = cd;
                        item.GetComponent<GuildFight_HeroGrid>().OnSoul_Cd_Start();
                    }
                }
                else
                {
                    // Besides the longer cooldown, a matched grid is also marked not in position
                    // and its inBattle marker is hidden.
                    if (item.GetComponent<GuildFight_HeroGrid>().dbId == dbId)
                    {
                        var cd = cdTime - GameTools.GetServerTimeToCliend();
                        if (item.GetComponent<GuildFight_HeroGrid>().cdTime < cd)
                        {
                            item.GetComponent<GuildFight_HeroGrid>().cdTime = cd;
                            item.GetComponent<GuildFight_HeroGrid>().cdMaxTime = cd;
                            item.GetComponent<GuildFight_HeroGrid>().isInPos = false;
                            item.GetComponent<GuildFight_HeroGrid>().inBattle.SetActive(false);
                            item.GetComponent<GuildFight_HeroGrid>().OnSoul_Cd_Start();
                        }
                        // Stops at the first grid with this dbId, whether or not its timer was
                        // raised.
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Like the other fight-panel forwarders below, the effect is shown only while GuildFightPanel
    /// is visible; otherwise it is dropped, not queued.
    /// </summary>
    public void showFirstBloodFX(com.lorlatra.battlemodule.GuildFightHeroModel soulModel)
    {
        GuildFightPanel guildFightPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel]) as GuildFightPanel;
        if (guildFightPanel.isVisable)
            guildFightPanel.showFirstBlood(soulModel);
    }


    public void showMultiKillFX(com.lorlatra.battlemodule.GuildFightHeroModel soulModel)
    {
        GuildFightPanel guildFightPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel]) as GuildFightPanel;
        if (guildFightPanel.isVisable)
            guildFightPanel.showMultiKillFX(soulModel);
    }


    /// <summary>
    /// addLittleMapSoul and removeLittleMapSoul forward to the fight panel's little map, so a soul
    /// added while the panel is hidden is never placed on it.
    /// </summary>
    public void addLittleMapSoul(com.lorlatra.battlemodule.GuildFightHeroModel heroModel)
    {
        GuildFightPanel guildFightPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel]) as GuildFightPanel;
        if (guildFightPanel.isVisable)
            guildFightPanel.littleMap.AddJobLabelToLine(heroModel);
    }

    public void removeLittleMapSoul(com.lorlatra.battlemodule.GuildFightHeroModel heroModel)
    {
        GuildFightPanel guildFightPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel]) as GuildFightPanel;
        if (guildFightPanel.isVisable)
            guildFightPanel.littleMap.RemoveJobLabelToLine(heroModel);
    }

    public void updataStatisticView(com.lorlatra.battlemodule.GuildFightHeroModel heroModel)
    {
        GuildFightPanel guildFightPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel]) as GuildFightPanel;
        if (guildFightPanel.isVisable)
            guildFightPanel.updataStatisticView();
    }

    /// <summary>
    /// UpdataJobAntiBg and ResetJobAntiBg forward to the little map under the same visibility
    /// check.
    /// </summary>
    public void UpdataJobAntiBg(com.lorlatra.battlemodule.GuildFightHeroModel heroModel)
    {
        GuildFightPanel guildFightPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel]) as GuildFightPanel;
        if (guildFightPanel.isVisable)
            guildFightPanel.littleMap.UpdataJobAntiBg(heroModel);
    }

    public void ResetJobAntiBg(com.lorlatra.battlemodule.GuildFightHeroModel heroModel)
    {
        GuildFightPanel guildFightPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel]) as GuildFightPanel;
        if (guildFightPanel.isVisable)
            guildFightPanel.littleMap.ResetJobAntiBg(heroModel);
    }
}
