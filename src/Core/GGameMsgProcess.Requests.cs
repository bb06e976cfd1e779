/*
 * Builds and sends client-to-server request packets, one public method per request. Each method
 * creates a fresh packet object, copies its arguments into the packet's data fields and passes it
 * to GameMain.Instance.Send. None of these methods reads a reply or keeps state between calls, so
 * they can be called in any order. The one method with real logic is the forces-war battle-finish
 * report. It walks both sides of ArmyManager.Current and reports the surviving heroes, or counts
 * soldiers when a side has no hero left, before sending.
 */
using System;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using BattleControlle;
using HotUIEnhancer;

namespace Core
{
	public partial class GGameMsgProcess : GTCPMsgProcess
	{

		/// <summary>
		/// 装配指定位置的英雄
		/// </summary>
		/// <param name="idx">  卡槽序号</param>
		/// <param name="soul_pid">  英雄的唯一id（数据库id）</param>
		public void SendSetSoulInPosRequestMessage(int idx, long soul_pid)
		{
			// The packet's data member is written straight after construction, so every method
			// here relies on the packet constructor to supply that object.
			GuildSetSoulInPosRequestPacket guildSetSoulInPos = new GuildSetSoulInPosRequestPacket();
			guildSetSoulInPos.data.pos_idx = idx;
			guildSetSoulInPos.data.soul_pid = soul_pid;
			GameMain.Instance.Send(guildSetSoulInPos);
		}

		public void SendMessageChangeSoulBattleState(long soulId)
		{
			ChangeSoulBattleStatePacket changeSoulBattleStatePacket = new ChangeSoulBattleStatePacket();
			changeSoulBattleStatePacket.data.soulDbId = soulId;
			GameMain.Instance.Send(changeSoulBattleStatePacket);
		}

		/// <summary>
		/// The six soul ids default to 0, so unused slots go out as 0. For example,
		/// SendMessageStartExpedition(5, ship, a, b) sends soulDbId1 = a, soulDbId2 = b and
		/// soulDbId3 through soulDbId6 = 0.
		/// </summary>
		public void SendMessageStartExpedition(int expeditionId, long shipId, long soulId1 = 0, long soulId2 = 0, long soulId3 = 0, long soulId4 = 0, long soulId5 = 0, long soulId6 = 0)
		{

			StartExpeditionPacket startExpeditionPacket = new StartExpeditionPacket();
			startExpeditionPacket.data.expeditionId = expeditionId;
			startExpeditionPacket.data.shipDbId = shipId;
			startExpeditionPacket.data.soulDbId1 = soulId1;
			startExpeditionPacket.data.soulDbId2 = soulId2;
			startExpeditionPacket.data.soulDbId3 = soulId3;
			startExpeditionPacket.data.soulDbId4 = soulId4;
			startExpeditionPacket.data.soulDbId5 = soulId5;
			startExpeditionPacket.data.soulDbId6 = soulId6;

			GameMain.Instance.Send(startExpeditionPacket);
		}

		/// <summary>
		/// Takes the value sent as expeditionDbId, which is a different field from the expeditionId
		/// given when starting an expedition.
		/// </summary>
		public void SendMessageCompleteExpedition(long gid)
		{

			CompleteExpeditionPacket completeExpeditionPacket = new CompleteExpeditionPacket();
			completeExpeditionPacket.data.expeditionDbId = gid;

			GameMain.Instance.Send(completeExpeditionPacket);
		}

		/// <summary>
		/// Identifies the expedition the same way SendMessageCompleteExpedition does, by the id
		/// written to expeditionDbId.
		/// </summary>
		public void SendMessageCancelExpeditionPacket(long gid)
		{

			CancelExpeditionPacket cancelExpeditionPacket = new CancelExpeditionPacket();
			cancelExpeditionPacket.data.expeditionDbId = gid;

			GameMain.Instance.Send(cancelExpeditionPacket);
		}

		public void SendAddMilitaryNumMessage(int id)
		{
			MilitaryAddMilitaryNumPacket addMilitaryNumPacket = new MilitaryAddMilitaryNumPacket();
			addMilitaryNumPacket.data.item_id = id;
			GameMain.Instance.Send(addMilitaryNumPacket);
		}

		public void SendGetForcesWarMainMessage()
		{
			MilitaryGetForcesWarMainPacket forcesWarMainPacket = new MilitaryGetForcesWarMainPacket();
			GameMain.Instance.Send(forcesWarMainPacket);
		}

		public void SendForcesWarAttackTargetMessage(int shipIp)
		{
			MilitaryGetForcesWarAttackTargetPacket besiegeTargetPacket = new MilitaryGetForcesWarAttackTargetPacket();
			besiegeTargetPacket.data.ship_id = shipIp;
			GameMain.Instance.Send(besiegeTargetPacket);
		}

		/// <summary>
		/// Copies four fields from the attack data into the packet. The log line between them
		/// writes the target id to the Unity console on every call.
		/// </summary>
		public void SendForcesWarAttackMessage(MilitaryManager.ForcesWarAttack attData)
		{
			MilitaryForcesWarAttackPacket besiegeWarPacket = new MilitaryForcesWarAttackPacket();
			besiegeWarPacket.data.attack_type = attData.attack_type;
			besiegeWarPacket.data.target_role_id = attData.target_role_id;

			UnityEngine.Debug.Log("dbg 军事攻击敌方战舰英雄id++++++++" + attData.target_role_id);
			besiegeWarPacket.data.matrix = attData.matrix;
			besiegeWarPacket.data.rsId = attData.rsId;
			GameMain.Instance.Send(besiegeWarPacket);
		}

		/// <summary>
		/// Reports the state at the end of a forces-war battle. For each army on a side, an army
		/// with a heroControl adds one BattleSoulLeft entry holding its netPos and its
		/// fightData.dqxl cut to an int. An army without a hero adds its soldier count to a running
		/// total instead. That total is sent only when the side has no hero entries at all.
		/// Example: armies A (hero, dqxl 350.7) and B (no hero, 4 soldiers) give one entry with
		/// curHp 350, and the 4 soldiers are not sent. Two hero-less armies with 4 and 2 soldiers
		/// give a count of 6.
		/// </summary>
		public void SendForcesWarBattleFinishMessage()
		{
			MilitaryForcesWarBattleFinishPacket packet = new MilitaryForcesWarBattleFinishPacket();
			ForcesWarBattleFinishRequest req = new ForcesWarBattleFinishRequest();
			// Index 0 is read as the attacking side and index 1 as the defending side, so
			// ArmyManager.Current must hold at least two sides when this runs.
			SideControl sideLeft = ArmyManager.Current.sides[0];
			int leftCount = 0;
			//攻方英雄列表
			foreach (ArmyControlV2 tmpArmy in sideLeft.allArmyList)
			{
				// A null temp marks an army with no hero. The check below sends that army down the
				// soldier-count branch.
				BattleSoulLeft temp = null;
				if (null != tmpArmy.heroControl)
				{
					temp = new BattleSoulLeft();
					temp.pos = tmpArmy.armyData.netPos;
					// The cast truncates toward zero, so a fractional value such as 0.9 is
					// reported as 0.
					temp.curHp = (int)tmpArmy.heroControl.fightData.dqxl;
				}
				var left = temp;

				if (null == left)
				{
					// Only hero-less armies add to this total. Soldiers of armies that still have
					// a hero are never counted.
					leftCount += tmpArmy.soliderControlList.Count;
					continue;
				}
				req.leftAtk.Add(left);
			}
			// The soldier total is written only when no hero entry was added. Otherwise it is
			// dropped, and the field keeps whatever value the request object starts with.
			if (req.leftAtk.Count <= 0)
			{
				req.leftAtkDogface = leftCount;
			}

			SideControl sideRight = ArmyManager.Current.sides[1];
			// The counter is reset so that the defending side's total does not include soldiers
			// counted for the attacking side.
			leftCount = 0;
			//守方英雄列表
			foreach (ArmyControlV2 tmpArmy in sideRight.allArmyList)
			{
				BattleSoulLeft temp = null;
				if (null != tmpArmy.heroControl)
				{
					temp = new BattleSoulLeft();
					temp.pos = tmpArmy.armyData.netPos;
					temp.curHp = (int)tmpArmy.heroControl.fightData.dqxl;
				}

				var left = temp;

				if (null == left)
				{
					leftCount += tmpArmy.soliderControlList.Count;
					continue;
				}
				// This loop uses the same logic as the attacking side, but its entries go into
				// leftDef.
				req.leftDef.Add(left);
			}
			// The same rule applies here: leftDefDogface is set only when the defending side
			// produced no hero entries.
			if (req.leftDef.Count <= 0)
			{
				req.leftDefDogface = leftCount;
			}

			// Sends the value held in the shared fight data at the moment of the call. Nothing
			// here computes the time remaining.
			req.leftSeconds = DataPool.shareFightData.fightTimeLimit;

			//新的战报 
			req.ship_id = DataPool.mMilitaryManager.CurShipDat.ship_id; //战舰头像id
			// Both ship fields come from CurShipDat: ship_id from its ship_id and ship_pk from its
			// id. CurShipDat must therefore be set before this is called.
			req.ship_pk = DataPool.mMilitaryManager.CurShipDat.id;
			// The whole data object is replaced by the request built above, instead of filling the
			// packet's own data object as the other methods do.
			packet.data = req;
			GameMain.Instance.Send(packet);
		}

		public void SendForcesWarScoreRankMessage()
		{
			MilitaryForcesWarScoreRankRequestPacket rankPacket = new MilitaryForcesWarScoreRankRequestPacket();
			GameMain.Instance.Send(rankPacket);
		}

		public void SendBuyMilitaryMessage(int id)
		{
			MilitaryBuyMilitaryPacket buyMilitaryPacket = new MilitaryBuyMilitaryPacket();
			buyMilitaryPacket.data.item_id = id;
			GameMain.Instance.Send(buyMilitaryPacket);
		}

		public void SendSkillLevelUp(long soulID, int skillIndex)
		{
			SoulSkillUpPacket packet = new SoulSkillUpPacket();
			packet.data.soulId = soulID;
			packet.data.skillIdx = skillIndex;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// Copies the ids in list order. An empty list sends an empty equip list, and a null list
		/// throws on the Count access.
		/// </summary>
		public void SendOneKeyEquipPacket(long soulDbId, List<long> listEquipDbId)
		{
			OneKeyEquipPacket packet = new OneKeyEquipPacket();
			packet.data.soulDbId = soulDbId;
			for (int i = 0; i < listEquipDbId.Count; i++)
				packet.data.equip_db_id.Add(listEquipDbId[i]);
			GameMain.Instance.Send(packet);
		}

		public void SendOneKeyStrengthenPacket(long soulDbId)
		{
			OneKeyStrengthenPacket packet = new OneKeyStrengthenPacket();
			packet.data.soulDbId = soulDbId;
			GameMain.Instance.Send(packet);
		}

		public void SendOneKeyRemovePacket(long soulDbId)
		{
			OneKeyRemoveEquipPacket packet = new OneKeyRemoveEquipPacket();
			packet.data.soulDbId = soulDbId;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// The num field is always sent as 1, because this method has no parameter for it.
		/// </summary>
		public void SendUpSoulLvPacket(long rsId, long id)
		{
			UpSoulLvPacket packet = new UpSoulLvPacket();
			packet.data.rsId = rsId;
			packet.data.id = id;
			packet.data.num = 1;
			GameMain.Instance.Send(packet);
		}

		public void SendMessageGetArenaTitleRewardPacket()
		{
			GetArenaTitleRewardPacket packet = new GetArenaTitleRewardPacket();
			GameMain.Instance.Send(packet);
		}


		/// <summary>
		/// 购买体力
		/// </summary>
		public void SendBuyEnergy()
		{
			BuyEnergyPacket packet = new BuyEnergyPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 邮件列表请求
		/// </summary>
		public void SendGetMailList()
		{
			GetMailListPacket packet = new GetMailListPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 读邮件
		/// </summary>
		public void SendReadMail(long id)
		{
			ReadMailPacket packet = new ReadMailPacket();
			packet.data.id = id;
			GameMain.Instance.Send(packet);

		}

		/// <summary>
		/// Appends each id in the list's order, so duplicates go out as given. An empty list sends
		/// a request with no ids, and a null list throws when enumerated.
		/// </summary>
		public void SendRecMailReward(List<long> ids)
		{
			RecMailRewardPacket packet = new RecMailRewardPacket();
			foreach (long id in ids)
			{
				packet.data.ids.Add(id);
			}
			GameMain.Instance.Send(packet);
		}

		public void SendRemoveNoRewardMail(long id)
		{

			RemoveNoRewardMailPacket packet = new RemoveNoRewardMailPacket();
			packet.data.id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 领取在线奖励
		/// </summary>
		public void SendOnlineGift()
		{
			OnlineGiftPacket packet = new OnlineGiftPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求福利活动的领取状态
		/// </summary>
		public void SendGetFuLiActState()
		{
			Get_FuLi_Act_State_Packet act_Packet = new Get_FuLi_Act_State_Packet();
			GameMain.Instance.Send(act_Packet);
		}

		/// <summary>
		/// 请求获取等级奖励的信息
		/// </summary>
		public void SendGetLevelReward()
		{
			Get_Level_Reward_Packet act_Packet = new Get_Level_Reward_Packet();
			GameMain.Instance.Send(act_Packet);
		}

		/// <summary>
		/// 发送领取请求
		/// </summary>
		/// <param name="id"></param>
		public void SendLevelReward(int id)
		{
			Level_Reward_Packet packet = new Level_Reward_Packet();
			packet.data.entry_id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求七日志奖励
		/// </summary>
		public void SendGetSevenLandReward()
		{
			Get_SevenLand_Reward_Packet act_Packet = new Get_SevenLand_Reward_Packet();
			GameMain.Instance.Send(act_Packet);
		}

		/// <summary>
		/// 发送领取七日志奖励请求
		/// </summary>
		/// <param name="id"></param>
		public void SendSevenLandReward(int id)
		{
			SevenLand_Reward_Packet packet = new SevenLand_Reward_Packet();
			packet.data.entry_id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求聊天信息
		/// </summary>
		/// <param name="type"></param>
		public void SendGetChatCacheRequest(ChatType type)
		{
			// The chat type is passed through unchanged. The server decides which cache the chosen
			// value maps to.
			GetChatCache packet = new GetChatCache();
			packet.data.type = type;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 签到
		/// </summary>
		/// <param name="type"></param>
		public void SendSignIn(int type)
		{
			// The sign-in type is forwarded as a raw int, and this method does no range checks.
			SignInPacket packet = new SignInPacket();
			packet.data.type = type;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取首次点击状态
		/// </summary>
		public void SendGetFistOpenState()
		{
			GetFistOpenStatePacket packet = new GetFistOpenStatePacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 活动副本-章节信息
		/// </summary>
		public void SendEventChapterInfo(int eventId)
		{
			GetEventMainPacket packet = new GetEventMainPacket();
			packet.data.event_id = eventId;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 活动副本-掉落翻倍
		/// </summary>
		public void SendBuyEventDoubleDropNum()
		{
			BuyEventDoubleDropNumPacket packet = new BuyEventDoubleDropNumPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// Both ids are forwarded as given. The box is identified by the pair of event id and box
		/// id, not by box id alone.
		/// </summary>
		public void SendOpenBox(int eventId, int boxId)
		{
			OpenBoxPacket packet = new OpenBoxPacket();
			packet.data.event_id = eventId;
			packet.data.box_id = boxId;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 领取章节星级奖励
		/// </summary>
		public void SendRecChapterStarReward(int rewardId)
		{
			RecChapterStarRewardPacket packet = new RecChapterStarRewardPacket();
			packet.data.chapterRewardId = rewardId;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 登录送礼
		/// </summary>
		public void SendGetLoginRewardInfo()
		{
			Get_Login_Reward_Info_Packet act_Packet = new Get_Login_Reward_Info_Packet();
			GameMain.Instance.Send(act_Packet);
		}

		/// <summary>
		/// 领取登录送礼信息
		/// </summary>
		/// <param name="rewardId"></param>
		public void SendReceiveLoginReward(int rewardId)
		{
			Receive_Login_Reward_Packet packet = new Receive_Login_Reward_Packet();
			packet.data.reward_id = rewardId;
			GameMain.Instance.Send(packet);

		}

		/// <summary>
		/// SDK 充值 IOS
		/// </summary>
		/// <param name="Rechar"></param>
		public void SendIOSRECHAR(string Rechar)
		{
			// The string is placed unchanged into the packet's data.data field. This method does
			// no parsing or validation.
			IosRecharge packet = new IosRecharge();
			packet.data.data = Rechar;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 绑定
		/// </summary>
		/// <param name="type"></param>
		/// <param name="id"></param>
		public void SendBindingGoogleOrFBPacket(int type, string id)
		{
			// The binding type and id are forwarded unchanged. Which account kind each type value
			// stands for is not decided here.
			BindingGoogleOrFBRequestPacket packet = new BindingGoogleOrFBRequestPacket();
			packet.data.binding_type = type;
			packet.data.binding_id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 发送支付验证
		/// </summary>
		public void SendRENLEVELGooglePlayPayInfoRequestPacket(string info, string signature, string amount)
		{
			// All three strings, including the amount, are forwarded exactly as received. Nothing
			// is parsed or converted on the client side here.
			RENLEVELRechargePacket packet = new RENLEVELRechargePacket();
			packet.data.jsonPurchaseInfo = info;
			packet.data.signature = signature;
			packet.data.amount = amount;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 好评 google play
		/// </summary>
		public void SendGetCommentGoogle()
		{
			Get_Comment_Packet packet = new Get_Comment_Packet();
			GameMain.Instance.Send(packet);
		}

		public void SendGetCommentGiftGoogle()
		{
			Get_Comment_Gift_Packet packet = new Get_Comment_Gift_Packet();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 单笔充值--元宝
		/// </summary>
		public void SendGetActSingleRecharge()
		{
			GetActSingleRechargePacket packet = new GetActSingleRechargePacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 单笔充值和--魔法石
		/// </summary>
		public void SendGetActSingleRechargeDiamond()
		{
			GetActSingleRechargeDiamondPacket packet = new GetActSingleRechargeDiamondPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 单笔充值(元宝)领取奖励
		/// </summary>
		/// <param name="entry_id"></param>
		public void SendGetActSingleRechargeReward(int entry_id)
		{
			// Differs from the diamond variant below only in the packet type. Both send the chosen
			// entry id in entry_id.
			GetActSingleRechargeRewardPacket packet = new GetActSingleRechargeRewardPacket();
			packet.data.entry_id = entry_id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 单笔充值魔法石领取奖励
		/// </summary>
		/// <param name="entry_id"></param>
		public void SendGetActSingleRechargeRewardDiamond(int entry_id)
		{
			GetActSingleRechargeRewardDiamondPacket packet = new GetActSingleRechargeRewardDiamondPacket();
			packet.data.entry_id = entry_id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 累计充值，隔日再冲，地服
		/// </summary>
		public void SendGetActContinuousRecharge()
		{
			GetActContinuousRechargePacket packet = new GetActContinuousRechargePacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 领取累计充值，隔日再冲，地服奖励
		/// </summary>
		/// <param name="entry_id"></param>
		public void SendGetActContinuousRechargeReward(int entry_id)
		{
			// The entry id picks which reward entry of the activity is claimed. It is sent without
			// any local check.
			GetActContinuousRechargeRewardPacket packet = new GetActContinuousRechargeRewardPacket();
			packet.data.entry_id = entry_id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 首充排行活动信息
		/// </summary>
		public void SendGetActRechargeRank()
		{
			GetActRechargeRankPacket packet = new GetActRechargeRankPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 充值返利活动信息
		/// </summary>
		public void SendGetActRechargeGiveGaoDa()
		{
			GetActRechargeGiveGaoDaPacket packet = new GetActRechargeGiveGaoDaPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 累计充值(全服累计充值金额)
		/// </summary>
		public void SendGetActRechargeCumulativeServer()
		{
			GetActRechargeCumulativeServerPacket packet = new GetActRechargeCumulativeServerPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 分享活动状态（1发送成功，2发送失败）
		/// </summary>
		/// <param name="type"></param>
		public void SendXmtfbShareActivityPacket(int type)
		{
			// The outcome code is forwarded unchanged in opt_type.
			XMTFBSharePacket packet = new XMTFBSharePacket();
			packet.data.opt_type = type;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// Sends only the soul's database id. The request holds no cost or item choice.
		/// </summary>
		public void SendStrengthening(long soulDbId)
		{
			StrengtheningPacket pakcet = new StrengtheningPacket();
			pakcet.data.soulDbId = soulDbId;
			GameMain.Instance.Send(pakcet);
		}

		public void SendMedicalList()
		{
			MedicalInfosPacket pakcet = new MedicalInfosPacket();
			GameMain.Instance.Send(pakcet);
		}

		/// <summary>
		/// Takes the soul id as an int, unlike the long soul database ids used elsewhere in this
		/// file. A caller holding a long id must convert it first.
		/// </summary>
		public void SendMedicalUseItem(int souldId, int itemIdx)
		{
			MedicalUseItem pakcet = new MedicalUseItem();
			pakcet.data.soulId = souldId;
			pakcet.data.costItemIndex = itemIdx;
			GameMain.Instance.Send(pakcet);
		}

		/// <summary>
		/// Uses the same int soul id as SendMedicalUseItem, paired with the index of the chosen
		/// answer.
		/// </summary>
		public void SendMedicalUseAnswer(int souldId, int answerIdx)
		{
			MedicalAnswer pakcet = new MedicalAnswer();
			pakcet.data.soulId = souldId;
			pakcet.data.answerIndex = answerIdx;
			GameMain.Instance.Send(pakcet);
		}
	}
}
