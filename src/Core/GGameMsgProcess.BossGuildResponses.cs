/*
 * Decodes server responses for the daily-recharge, carnival and dial activities, the world boss
 * fight and the guild screens, and applies each one to the shared client state and open panels.
 * Every handler takes the raw payload as a byte array, wraps it in a MemoryStream and deserializes
 * it with protobuf-net into the matching response type. Most handlers then check the result enum
 * and write into DataPool.Instance managers (armyMgr, mGuildManager, mActiveManager),
 * ActivityModel or RoleModel, refresh or open panels, and sometimes send a follow-up request.
 * Every world boss handler except the state-and-time one acts only while the game state machine is
 * in BossStart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule.victorypanel;
using com.lorlatra.battlemodule;
using PathologicalGames;
using com.lorlatra.battlemodule.bosskill;
using ProtoBuf;
using com.lorlatra.battlemodule.WarningPanel;
using com.lorlatra.battlemodule.bossfightpanel;

namespace Core
{
	public partial class GGameMsgProcess:GTCPMsgProcess
	{
		/// <summary>
		/// On success, the reward tip is shown through Unity SendMessage only if the diamond
		/// recharge panel is visible. The state request is sent again whether or not the panel is
		/// visible, so the claimed status is reloaded either way.
		/// </summary>
		public void OnResponseGetDailyRechargeGiftDiamond(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);

			DailyRechargeGiftResponse response = Serializer.Deserialize<DailyRechargeGiftResponse>(stream);

			if (response.result==ActivityResult.ACTIVITY_SUCCESS)
			{
				if (SceneMgr.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge_Diamond].isVisable)
					SceneMgr.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge_Diamond].mRoot.SendMessage("showRewardTip");
				GetInstance().SendGetDailyRechargeStateDiamondPacket();
			}
		}

		/// <summary>
		/// Passes the undecoded bytes to the carnival panel, which decodes them itself. The
		/// response is dropped when that panel is not visible.
		/// </summary>
		public void OnResponseCarnival(object arg)
		{
			if (SceneMgr.Instance.current.panels[PANEL_ID.CarnivalAct_JiaNianHua].isVisable)
				SceneMgr.Instance.current.panels[PANEL_ID.CarnivalAct_JiaNianHua].mRoot.GetComponent<ActCarnivalItemPanel>().OnResponseCarnivalResponse(arg);
		}

		/// <summary>
		/// Like OnResponseCarnival, but it passes the raw bytes to the panel's reward item instead
		/// of the panel.
		/// </summary>
		public void OnResponseCarnivalReward(object arg)
		{
			if (SceneMgr.Instance.current.panels[PANEL_ID.CarnivalAct_JiaNianHua].isVisable)
				SceneMgr.Instance.current.panels[PANEL_ID.CarnivalAct_JiaNianHua].mRoot.GetComponent<ActCarnivalItemPanel>().actCarnivalRewardItem.OnResponseCarnivalRewardResponse(arg);
		}

		/// <summary>
		/// Unlike the two handlers above, this one decodes here and passes the typed response, so
		/// the decoding happens even when the final-reward panel is hidden.
		/// </summary>
		public void OnResponseCarnivalFinal(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);

			CarnivalFinalResponse response = Serializer.Deserialize<CarnivalFinalResponse>(stream);

			if (SceneMgr.Instance.current.panels[PANEL_ID.CarnivalAct_finalreward].isVisable)
				SceneMgr.Instance.current.panels[PANEL_ID.CarnivalAct_finalreward].mRoot.GetComponent<ActCarnivalFinalRewardPanel>().OnResponseCarnivalFinal(response);
		}

		/// <summary>
		/// On success it marks the currently selected final-reward item as shown, then re-requests
		/// the final carnival data so the panel's list reflects the claim.
		/// </summary>
		public void OnResponseCarnivalFinalReward(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);

			CarnivalFinalRewardResponse response = Serializer.Deserialize<CarnivalFinalRewardResponse>(stream);
			if (response.result == ActivityResult.ACTIVITY_SUCCESS)
			{
				if (SceneMgr.Instance.current.panels[PANEL_ID.CarnivalAct_finalreward].isVisable)
					SceneMgr.Instance.current.panels[PANEL_ID.CarnivalAct_finalreward].mRoot.GetComponent<ActCarnivalFinalRewardPanel>().currActCarnivalFinalRewardItem.showReward(true);
				GetInstance().Send_Get_Carnival_Final_packet();
			}
		}

		/// <summary>
		/// No result check is made here; the whole dial response goes to the active manager.
		/// </summary>
		public void OnResponseGetDialInfo(object obj)
		{
			Stream stream = new MemoryStream(obj as byte[]);
			GetDialResponse response = Serializer.Deserialize<GetDialResponse>(stream);
			DataPool.Instance.mActiveManager.UpdateDialInfo(response);
		}

		/// <summary>
		/// The draw result is handed over as is; reading its result code is left to
		/// UpdateGetRewardInfo.
		/// </summary>
		public void OnResponseDialResponse(object obj)
		{
			Stream stream = new MemoryStream(obj as byte[]);
			DialResponse response = Serializer.Deserialize<DialResponse>(stream);
			DataPool.Instance.mActiveManager.UpdateGetRewardInfo(response);
		}

		#region 世界BOSS
		/// <summary>
		/// Responses that arrive after the player has left the boss state are ignored, so they
		/// cannot write into armyMgr.
		/// </summary>
		private void OnResposeBossPickPrize(object obj)
		{
			if (GameStateManager.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
			{
				byte[] bytes = obj as byte[];
				Stream stream = new MemoryStream(bytes);
				PickPrizeResponse response = Serializer.Deserialize<PickPrizeResponse>(stream);
				List<int> tempList = new List<int>();
				// Shuffles the prize ids by inserting each one at a random index from 0 to the
				// current count inclusive, because Unity's int Random.Range excludes its upper
				// bound. For ids 5, 7, 9: 5 gives [5], 7 may give [7,5], and 9 at index 1 gives
				// [7,9,5].
				foreach (int it in response.prizeId)
				{
					int insertIndex = UnityEngine.Random.Range(0, tempList.Count + 1);
					tempList.Insert(insertIndex, it);
				}
				// Copies the shuffled ids into slots 0..Count-1 of arrAwardPool, so that array
				// must be at least as long as prizeId. Slots past that count keep their old
				// values.
				for (int i = 0; i < response.prizeId.Count; i++)
				{
					DataPool.Instance.armyMgr.arrAwardPool[i] = tempList[i];
				}
				DataPool.Instance.armyMgr.ShowCardDes();
			}
		}

		/// <summary>
		/// The pk panel is restored only on WORLDBOSS_SUCCESS; other results are ignored.
		/// </summary>
		private void OnResposeBossExit(object arg)
		{
			if (GameStateManager.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
			{
				byte[] bytes = arg as byte[];
				Stream stream = new MemoryStream(bytes);
				ExitResponse response = Serializer.Deserialize<ExitResponse>(stream);
				if (response.result == WorldbossResult.WORLDBOSS_SUCCESS)
				{
					DataPool.Instance.armyMgr.ReturnPkPanel();
				}
			}
		}

		/// <summary>
		/// OpenPanelID returns the panel unit, whose BossFightPanelV2 is then told to show its
		/// account view with false and 0 after the revive cooldown is cleared.
		/// </summary>
		private void OnResposeReviveCD(object obj)
		{
			if (GameStateManager.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
			{
				byte[] bytes = obj as byte[];
				Stream stream = new MemoryStream(bytes);
				ClearReviveCdResponse response = Serializer.Deserialize<ClearReviveCdResponse>(stream);
				if (response.result == WorldbossResult.WORLDBOSS_SUCCESS)
				{
					PanelUnit unit = GameTools.OpenPanelID(PANEL_ID.BossFightPanelV2);
					unit.mRoot.GetComponent<BossFightPanelV2>().ShowAccountPanel(false, 0);
				}
			}
		}

		/// <summary>
		/// Passes the server's reviveCd straight to the fight panel, so the countdown shown there
		/// comes from the server and not from a local estimate.
		/// </summary>
		private void OnResposeAccelerationReviveCd(object arg)
		{
			if (GameStateManager.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
			{
				byte[] bytes = arg as byte[];
				Stream stream = new MemoryStream(bytes);
				AccelerationReviveCdResponse response = Serializer.Deserialize<AccelerationReviveCdResponse>(stream);
				if (response.result == WorldbossResult.WORLDBOSS_SUCCESS)
				{
					PanelUnit unit = GameTools.OpenPanelID(PANEL_ID.BossFightPanelV2);
					unit.mRoot.GetComponent<BossFightPanelV2>().SetAccountReviveCdTime(response.reviveCd);
				}
			}
		}

		/// <summary>
		/// The server state is cast to BossActivityType. Values outside the three handled groups
		/// fall through the switch with no default, so nothing changes.
		/// </summary>
		private void OnResposeGetPeek(object arg)
		{
			if (GameStateManager.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
			{
				byte[] bytes = arg as byte[];
				Stream stream = new MemoryStream(bytes);
				PeekResponse response = Serializer.Deserialize<PeekResponse>(stream);
				if (response.result == WorldbossResult.WORLDBOSS_SUCCESS)
				{
					switch ((ActivityModel.BossActivityType)response.state)
					{
						case ActivityModel.BossActivityType.BossClose:
							break;

						case ActivityModel.BossActivityType.BossPrepare:
						case ActivityModel.BossActivityType.BossBattle:
							// The damage total and the per-soul cache are reset before they are
							// rebuilt, so repeated peeks replace the data rather than add to it.
							// For damages 100 and 250, nSumHarm ends at 350 and the list holds two
							// entries.
							DataPool.Instance.armyMgr.nSumHarm = 0;
							DataPool.Instance.armyMgr.listCacheSoulHarm.Clear();
							DataPool.Instance.armyMgr.nKillPoint = response.killPoint;
							for (int i = 0; i < response.soulDamageUnit.Count; i++)
							{
								CacheSoulHarm unit = new CacheSoulHarm();
								unit.lDbID = response.soulDamageUnit[i].soulDbId;
								unit.nHarm = response.soulDamageUnit[i].damage;
								DataPool.Instance.armyMgr.nSumHarm += unit.nHarm;
								DataPool.Instance.armyMgr.listCacheSoulHarm.Add(unit);
							}
							// The flag is set only after the damage cache is filled, so anything
							// reading it sees the complete list.
							DataPool.Instance.armyMgr.bPlayLiHui = true;
							break;
						case ActivityModel.BossActivityType.BossRetention:
							// Only the retention flag is set here; kill points and the damage
							// cache are left as they were.
							DataPool.Instance.armyMgr.BStartBossRetention = true;
							break;
					}
				}
			}
		}

		/// <summary>
		/// There is no result check, so the revive panel is driven by reviveCd even when the
		/// response reports a failure.
		/// </summary>
		public void OnResposePeekFinish(object arg)
		{
			if (GameStateManager.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
			{
				byte[] bytes = arg as byte[];
				Stream stream = new MemoryStream(bytes);
				PeekFinishResponse response = Serializer.Deserialize<PeekFinishResponse>(stream);
				DataPool.Instance.armyMgr.ShowRevivePanleProcess(response.reviveCd);
			}
		}

		private void OnResposeGetInspire(object arg)
		{
			if (GameStateManager.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
			{
				byte[] bytes = arg as byte[];
				Stream stream = new MemoryStream(bytes);
				InspireResponse response = Serializer.Deserialize<InspireResponse>(stream);
				if (response.result == WorldbossResult.WORLDBOSS_SUCCESS)
				{
					// Closes the buy-morale panel first, then opens or gets the hero-select panel.
					GameTools.ClosePanelID(PANEL_ID.BossBuyMoralePanel);
					PanelUnit unit = GameTools.OpenPanelID(PANEL_ID.BossSelectHeroPanelV2);
					// The diamond label is refreshed before nMorale is assigned, but the morale
					// label is refreshed after it. Moving SetShowMoraleLab above the assignment
					// would display the old morale.
					unit.mRoot.GetComponent<BossSelectHeroPanelV2>().SetShowDiamondLab();
					DataPool.Instance.armyMgr.nMorale = response.morale;
					unit.mRoot.GetComponent<BossSelectHeroPanelV2>().SetShowMoraleLab();
				}
			}
		}

		private void OnResposeGetBossMain(object arg)
		{
			if (GameStateManager.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
			{
				byte[] bytes = arg as byte[];
				Stream stream = new MemoryStream(bytes);

				// The whole response is kept in bossTestPanelData, and its kill points, HP and
				// ranks are copied into the armyMgr fields that the fight code reads.
				GetBossMainResponse response = Serializer.Deserialize<GetBossMainResponse>(stream);

				DataPool.Instance.armyMgr.bossTestPanelData = response;
				DataPool.Instance.armyMgr.nKillPoint = DataPool.Instance.armyMgr.bossTestPanelData.killPoint;
				// Boss HP is updated only when extra is present; otherwise the previous HP values
				// stay.
				if (DataPool.Instance.armyMgr.bossTestPanelData.extra != null)
				{
					DataPool.Instance.armyMgr.fBossCurHp = DataPool.Instance.armyMgr.bossTestPanelData.extra.bossHp;
					DataPool.Instance.armyMgr.fBossMaxHp = DataPool.Instance.armyMgr.bossTestPanelData.extra.bossMaxHp;
				}

				if (response.extra != null)
				{
					// The rank list is replaced only when ranks is non-null; an empty non-null
					// list still replaces it.
					if (response.extra.ranks != null)
					{
						DataPool.Instance.armyMgr.listTop.Clear();
						DataPool.Instance.armyMgr.listTop = response.extra.ranks;
					}
				}

				DataPool.Instance.armyMgr.nMorale = response.morale;

				// The fight path runs only if the player has at least one role and killPoint is
				// below the client constant with id 86. Otherwise the scene switches to ready only
				// in UpdateScence mode, and nothing switches in EnterScence mode.
				if (DataPool.Instance.armyMgr.bossTestPanelData.roles.Count != 0 && DataPool.Instance.armyMgr.nKillPoint < GameTools.GetConstForClientValue(86))
				{

					// A nonzero reviveCd means the fight state, and on the first entry the mode
					// moves from EnterScence to UpdateScence. For example, 3 roles, low kill
					// points and reviveCd 12 give fight. A reviveCd of 0 gives ready.
					if (DataPool.Instance.armyMgr.bossTestPanelData.reviveCd != 0)
					{
						if (DataPool.Instance.armyMgr.mBossMainType == BossMainType.EnterScence)
						{
							DataPool.Instance.armyMgr.mBossMainType = BossMainType.UpdateScence;
						}
						CurBossManager.current.SwitchState(BossCurLevelState.fight);
					}
					else
					{
						CurBossManager.current.SwitchState(BossCurLevelState.ready);
					}
					Messenger.Broadcast(NotiConst.BossFightStart);
				}
				else if (DataPool.Instance.armyMgr.mBossMainType == BossMainType.UpdateScence)
				{
					CurBossManager.current.SwitchState(BossCurLevelState.ready);
					Messenger.Broadcast(NotiConst.BossUpdateFightPanel);
				}

				// This call runs on every accepted response, whichever branch was taken above.
				DataPool.Instance.armyMgr.CreateAthleticALL();
			}
		}

		private void onResponseBossStateAndTime(object obj)
		{
			// This is the one boss handler also accepted in gamsStart, because the countdown is
			// shown outside the boss scene too.
			if (GameStateManager.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString() || GameStateManager.Instance.fsm.curStateName == GameStateManager.LevelState.gamsStart.ToString())
			{
				byte[] bytes = obj as byte[];
				Stream stream = new MemoryStream(bytes);

				GetWBStateAndTimeResponse response = Serializer.Deserialize<GetWBStateAndTimeResponse>(stream);
				ActivityModel.Instance.curType = (ActivityModel.BossActivityType)response.state;
				ActivityModel.Instance.nLeftSecs = response.leftSecs;
				// The countdown is called with false in the boss scene and with its default
				// argument elsewhere. The state and left seconds are stored before either call, so
				// both can read them.
				if (GameStateManager.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
				{
					DataPool.Instance.armyMgr.ShowCountDown(false);
				}
				else
				{
					DataPool.Instance.armyMgr.ShowCountDown();
				}
			}
		}

		private void OnResposeWorldBossUnit(object arg)
		{
			if (GameStateManager.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
			{
				byte[] bytes = arg as byte[];
				Stream stream = new MemoryStream(bytes);

				WorldbossUnit response = Serializer.Deserialize<WorldbossUnit>(stream);

				DataPool.Instance.armyMgr.bossUnit = response;
				// Unlike OnResposeGetBossMain, an empty rank list here keeps the previous ranks.
				if (response.ranks.Count > 0)
				{
					DataPool.Instance.armyMgr.listTop.Clear();
					DataPool.Instance.armyMgr.listTop = response.ranks;
				}
				// Listeners receive the unit through the broadcast before armyMgr processes it in
				// SetWorldbossUnit.
				Messenger.Broadcast<WorldbossUnit>(NotiConst.BossWorldUnit, response);

				DataPool.Instance.armyMgr.SetWorldbossUnit(response);
			}
		}

		private void onResponseRetentionInfo(object arg)
		{
			if (GameStateManager.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
			{
				byte[] bytes = arg as byte[];
				Stream stream = new MemoryStream(bytes);

				GetRetentionInfoResponse response = Serializer.Deserialize<GetRetentionInfoResponse>(stream);

				// The lottery data is stored and redrawn only when decoding returned an object.
				if (response != null)
				{
					DataPool.Instance.armyMgr.bossRetentionInfoData = response;
					DataPool.Instance.armyMgr.ShowLotteryData();
				}
			}
		}

		//玩家点击抽取奖励返回
		private void onResponseBossPickPrizeReceive(object arg)
		{
			// The kill points are updated before the single card is revealed, so the card display
			// can read the new total.
			if (GameStateManager.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
			{
				byte[] bytes = arg as byte[];
				Stream stream = new MemoryStream(bytes);
				PickPrizeReceiveResponse response = Serializer.Deserialize<PickPrizeReceiveResponse>(stream);

				if (response != null)
				{
					DataPool.Instance.armyMgr.nKillPoint = response.killPoint;
					DataPool.Instance.armyMgr.ShowCardDescOne(response.prizeId);
				}
			}
		}

		#endregion

		#region 公会战需要的接口

		/// <summary>
		/// The guild create panel is refreshed only on UNION_SUCCESS; a failure shows nothing.
		/// </summary>
		private void OnResponseResetUnionEmblem(object param)
		{
			byte[] bytes = param as byte[];
			Stream stream = new MemoryStream(bytes);
			ResetUnionEmblemResponse response = Serializer.Deserialize<ResetUnionEmblemResponse>(stream);
			if (response.result == UnionResult.UNION_SUCCESS)
			{
				SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(3178), 0, false);
				DataPool.Instance.mGuildManager.refreshGuildCreatePanel();
			}
		}

		/// <summary>
		/// On success it shows a tip, switches to the player's own guild panel and closes the
		/// create panel, in that order.
		/// </summary>
		public void OnResponseCreateGuild(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);
			CreateUnionReponse response = Serializer.Deserialize<CreateUnionReponse>(stream);
			if (response.result == UnionResult.UNION_SUCCESS)
			{
				SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(3177), 0, false);
				DataPool.Instance.mGuildManager.showMyGuildPanel();
				GameTools.ClosePanelID(PANEL_ID.Guild_Create_Panel);
			}
		}

		/// <summary>
		/// There is no result check. The guild name is written to roleInfo and RoleModel only when
		/// it differs, and the full response becomes mineGuildInfo, which the name, notice and rule
		/// handlers below edit later.
		/// </summary>
		public void OnGetGuildInfo(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);
			GetUnionInfoReponse response = Serializer.Deserialize<GetUnionInfoReponse>(stream);

			if (response.name != DataPool.Instance.roleInfo.union_name)
			{
				DataPool.Instance.roleInfo.union_name = response.name;
				RoleModel.Instance.union_name = response.name;
			}

			DataPool.Instance.mGuildManager.mGuildModel.mineGuildInfo = response;
			DataPool.Instance.mGuildManager.refreshGuildInfoPanel();
		}

		/// <summary>
		/// Each page is cached in guildDic under its page number, and a repeated page overwrites
		/// the earlier entry. currentPage is set before the refresh so the list draws that page.
		/// </summary>
		public void OnGetGuildList(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);
			GetUnionListReponse response = Serializer.Deserialize<GetUnionListReponse>(stream);
			DataPool.Instance.mGuildManager.mGuildModel.guildDic[response.page] = response.unit;
			DataPool.Instance.mGuildManager.mGuildModel.currentPage = response.page;
			DataPool.Instance.mGuildManager.refreshGuildList();
		}

		/// <summary>
		/// The result handling is left to onApplyCallback, which receives the full response.
		/// </summary>
		public void OnResponseApply(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);
			ApplyUnionResponse response = Serializer.Deserialize<ApplyUnionResponse>(stream);
			DataPool.Instance.mGuildManager.onApplyCallback(response);
		}

		public void OnGetMessageList(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);
			GetUnionMessageListResponse response = Serializer.Deserialize<GetUnionMessageListResponse>(stream);
			// The message list is replaced and redrawn only on success; on failure the old list
			// stays.
			if (response.result == UnionResult.UNION_SUCCESS)
			{
				DataPool.Instance.mGuildManager.mGuildModel.messageList = response.unit;
				DataPool.Instance.mGuildManager.refreshMessageList();
			}
		}

		public void OnResponseSearchGuild(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);
			SearchUnionReponse response = Serializer.Deserialize<SearchUnionReponse>(stream);
			// On success it stores the found guild and opens the result panel. Any other result
			// shows a tip instead.
			if (response.result == UnionResult.UNION_SUCCESS)
			{
				DataPool.Instance.mGuildManager.mGuildModel.searchedGuild = response.unit;
				GameTools.OpenPanelID(PANEL_ID.Guild_Search_Result_Panel);
			}
			else
			{
				SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2064), 0, false);
			}
		}

		public void OnGetMemberList(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);
			GetUnionMemberListReponse response = Serializer.Deserialize<GetUnionMemberListReponse>(stream);
			// The member list is replaced wholesale, then redrawn.
			if (response.result == UnionResult.UNION_SUCCESS)
			{
				DataPool.Instance.mGuildManager.mGuildModel.memberList = response.unit;
				DataPool.Instance.mGuildManager.refreshGuildMemberList();
			}
		}

		public void OnResponseInvite(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);
			InviteRoleReponse response = Serializer.Deserialize<InviteRoleReponse>(stream);
			// The invite panel closes only on success, so on failure it stays open.
			if (response.result == UnionResult.UNION_SUCCESS)
			{
				SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2063), 0, false);
				GameTools.ClosePanelID(PANEL_ID.Guild_Invite_Panel);
			}
		}

		public void OnResponseOperateMemberJob(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);
			OperateMemberJobReponse response = Serializer.Deserialize<OperateMemberJobReponse>(stream);
			// Operation 0 passes true as the extra flag; operations 1 and 2 take the default. Any
			// other value is ignored.
			switch (response.operate)
			{
				case 0:
					DataPool.Instance.mGuildManager.changeGuildMemnerInfo(response.unit, true);
					break;
				case 1:
					DataPool.Instance.mGuildManager.changeGuildMemnerInfo(response.unit);
					break;
				case 2:
					DataPool.Instance.mGuildManager.changeGuildMemnerInfo(response.unit);
					break;
			}
		}

		public void OnResponseChangeGuildName(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);
			ChangeUnionNameReponse response = Serializer.Deserialize<ChangeUnionNameReponse>(stream);
			if (response.result == UnionResult.UNION_SUCCESS)
			{
				// Keeps the guild name in sync in three places: roleInfo, RoleModel and
				// mineGuildInfo. This relies on mineGuildInfo already having been loaded by
				// OnGetGuildInfo.
				if (response.name != DataPool.Instance.roleInfo.union_name)
				{
					DataPool.Instance.roleInfo.union_name = response.name;
					RoleModel.Instance.union_name = response.name;
				}

				SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2058), 0, false);
				DataPool.Instance.mGuildManager.mGuildModel.mineGuildInfo.name = response.name;
				DataPool.Instance.mGuildManager.refreshGuildInfoPanel();
				DataPool.Instance.mGuildManager.refreshGuildGuanliPanel();
			}
		}

		public void OnResponseChangeGuildNotice(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);
			ChangeUnionNoticeReponse response = Serializer.Deserialize<ChangeUnionNoticeReponse>(stream);
			if (response.result == UnionResult.UNION_SUCCESS)
			{
				SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2061), 0, false);
				// Only the notice field of the cached guild info is patched. Both the info panel
				// and the management panel are redrawn so they agree.
				DataPool.Instance.mGuildManager.mGuildModel.mineGuildInfo.notice = response.notice;
				DataPool.Instance.mGuildManager.refreshGuildInfoPanel();
				DataPool.Instance.mGuildManager.refreshGuildGuanliPanel();
			}
		}

		public void OnResponseChangeJoinRule(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);
			ChangeJoinRuleReponse response = Serializer.Deserialize<ChangeJoinRuleReponse>(stream);
			if (response.result == UnionResult.UNION_SUCCESS)
			{
				SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2059), 0, false);
				// The new join level is written into limit_level of the cached guild info before
				// both panels are refreshed.
				DataPool.Instance.mGuildManager.mGuildModel.mineGuildInfo.limit_level = response.level;
				DataPool.Instance.mGuildManager.refreshGuildInfoPanel();
				DataPool.Instance.mGuildManager.refreshGuildGuanliPanel();
			}
		}

		public void OnResponseDismissGuild(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);
			DismissUnionReponse response = Serializer.Deserialize<DismissUnionReponse>(stream);
			if (response.result == UnionResult.UNION_SUCCESS)
			{
				// After a dismissal the guild list panel is shown and the management panel is
				// closed.
				DataPool.Instance.mGuildManager.showGuildListdPanel();
				GameTools.ClosePanelID(PANEL_ID.Guild_guanli_Panel);
			}
		}

		public void OnResponseHandApply(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);
			HandleApplyMessageResponse response = Serializer.Deserialize<HandleApplyMessageResponse>(stream);
			// This compares result with the literal 1 rather than the UnionResult enum. A result
			// of 1 reloads the whole message list; any other value removes only the item with
			// message_id.
			if (response.result == 1)
			{
				GetInstance().SendMessageGetMessageList();
			}
			else
			{
				DataPool.Instance.mGuildManager.deleteGuildMessageItem(response.message_id);
			}
		}

		public void OnResponseMemberDonate(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);
			MemberDonateReponse response = Serializer.Deserialize<MemberDonateReponse>(stream);
			if (response.result == UnionResult.UNION_SUCCESS)
			{
				// The guild info is re-requested so that the fund and donation values shown come
				// from the server.
				GetInstance().SendMessageGetGuildInfo();
				SceneMgr.Instance.CreateCommandPanel(response.reward, null);
				CfgUnionDonateVo vo = StaticDataPool.configUnionDonatePool.GetStaticDataVo(response.type);
				// The tip text is built by filling the placeholders of error text 2062 with
				// union_money and donate from the donate config row keyed by response.type, so
				// that row must exist.
				SceneMgr.Instance.CreateTip(FixTool.GetArrStringToString(new string[] { GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2062), new string[] { vo.union_money.ToString(), vo.donate.ToString() }) }), 0, false);
				DataPool.Instance.mGuildManager.refreshGuildMemberDonate();
			}
		}

		public void OnGetRandomGuildList(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);
			GetRandomUnionListReponse response = Serializer.Deserialize<GetRandomUnionListReponse>(stream);
			if (response.result == UnionResult.UNION_SUCCESS)
			{
				// An empty list shows a tip and leaves the cached random list as it was.
				if (response.unit.Count == 0)
				{
					SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1010), 0, false);
				}
				else
				{
					DataPool.Instance.mGuildManager.mGuildModel.guildRandomList = response.unit;
					GuildRandomListPanel slingShotWindowPanel = SceneMgr.Instance.current.panels[PANEL_ID.Guild_RandomList_Panel] as GuildRandomListPanel;
					// If the random list panel is already visible it is refreshed in place;
					// otherwise it is opened. The cast expects that panel entry to be a
					// GuildRandomListPanel.
					if (slingShotWindowPanel.isVisable) DataPool.Instance.mGuildManager.refreshRandomGuildList();
					else GameTools.OpenPanelID(PANEL_ID.Guild_RandomList_Panel);
				}
			}
		}

		public void OnResponseExitGuild(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);
			ExitUnionReponse response = Serializer.Deserialize<ExitUnionReponse>(stream);
			if (response.result == UnionResult.UNION_SUCCESS)
			{
				// The guild name is cleared to an empty string in both roleInfo and RoleModel,
				// matching how the other handlers keep those two copies in step.
				DataPool.Instance.roleInfo.union_name = "";
				RoleModel.Instance.union_name = "";
				DataPool.Instance.mGuildManager.showGuildListdPanel();
				GameTools.ClosePanelID(PANEL_ID.Guild_guanli_Panel);
			}
		}

		/// <summary>
		/// There is no result check; the decoded defence-soul data goes straight to the resource
		/// war defence panel.
		/// </summary>
		public void OnResponseGetResDefMain(object arg)
		{
			byte[] bytes = arg as byte[];
			Stream stream = new MemoryStream(bytes);
			GetGuildDefenceSoulsResponse response = Serializer.Deserialize<GetGuildDefenceSoulsResponse>(stream);
			DataPool.Instance.mGuildManager.RefreshGuildResWarDefPanel(response);
		}

		#endregion
	}
}
