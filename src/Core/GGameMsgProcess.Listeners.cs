/*
 * Binds server packet IDs to handler methods of the game's message processor and implements a set
 * of those handlers. Initialize_impl registers each handler on GameMain.Instance.evt under a
 * PacketTid value cast to int. When a packet arrives, its handler treats the argument as the raw
 * protobuf body, wraps it in a MemoryStream and deserializes it with protobuf-net into the
 * matching message type. The handlers then write the result into shared singletons such as
 * DataPool, RoleModel, CurMorraManager and the medical manager, or open panels and show tips. Some
 * payment callbacks ignore their payload and instead send follow-up requests for whichever
 * activity panels are visible.
 */
using ProtoBuf;
using System.Collections.Generic;
using UnityEngine;
using System;
using com.torlebex.xxjn.proto;
using User = PACKAGE_BASIC.User;
using System.Collections.Generic;
using System.Linq;
using com.brarotro.yuris;
using com.lorlatra.battlemodule;

namespace Core
{
    public partial class GGameMsgProcess : GTCPMsgProcess
    {
        /// <summary>
        /// Builds the dispatch table for this processor. Each AddListener call binds one PacketTid
        /// to one handler. One handler may sit under several IDs, as the carnival pair below does.
        /// Dropping a line here means the handler is never reached for that packet, even though it
        /// still compiles.
        /// </summary>
        protected override void Initialize_impl()
        {
            // --消息监听
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_SIGNIN_INFO, OnResposeSignIn);

            // The binding result handler never reads its payload, so every binding reply gives the
            // same tip.
            GameMain.Instance.evt.AddListener((int)PacketTid.RESPONSE_BINDING_TO_FBORGOOGLE_RESULT, OnResponseBindingFBORGoogleResult);
            GameMain.Instance.evt.AddListener((int)PacketTid.NOTIFY_RECHARGE_SUCCESS, OnResposeRechargeSuccess);
			GameMain.Instance.evt.AddListener((int)PacketTid.NOTIFY_ROLE_LEVELUP, OnResposeRoleLevelUpReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GETVIPFIRST, OnResposeVipFirst);
			GameMain.Instance.evt.AddListener((int)PacketTid.SC_GETCHARGEINFO, OnResposeGetCharge);
			GameMain.Instance.evt.AddListener((int)PacketTid.SC_GETQQRECHAGE, OnResposeGetQQRechage);	//QQ充值回调（用于重新获取vip信息）
            GameMain.Instance.evt.AddListener((int)PacketTid.GET_RENLEVEL_GOOGLE_PAY_RESULT, OnResposeGetRENLEVELGooglePayResult);//新马通充值回调（用于重新获取每日礼包、成长基金、幸运礼包状态信息）
            GameMain.Instance.evt.AddListener((int)PacketTid.GET_SAMSUNG_PAY_RESULT, OnResposeGetSamSungPayResult);//三星充值回调
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_TITLE_REWARD_RESPONSE, OnResposeTitleReward);//称号奖励

            GameMain.Instance.evt.AddListener((int)PacketTid.SC_RESPONSE_GUILD_COPY_REVIVA_CD, OnResposeReviveCD);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GUILD_COPY_HP_XP_RESPONSE, OnResposeBossExit);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_PICK_KILL_PRIZE, OnResposeBossPickPrize);
            GameMain.Instance.evt.AddListener((int)PacketTid.ACCELERATION_REVIVA_CD_RSP, OnResposeAccelerationReviveCd);
						// 请求偷窥数据
			GameMain.Instance.evt.AddListener((int)PacketTid.GET_ENEMY_DATA_RSP, OnResposeGetPeek);
			GameMain.Instance.evt.AddListener((int)PacketTid.RECEIVE_PEEK_REWARD_RSP, OnResposePeekFinish);
			GameMain.Instance.evt.AddListener((int)PacketTid.GET_INSPIRE_RSP, OnResposeGetInspire);
			GameMain.Instance.evt.AddListener((int)PacketTid.GET_WORLD_BOSS_UNIT_FIGHT_RSP, OnResposeWorldBossUnit);
			GameMain.Instance.evt.AddListener((int)PacketTid.GET_WORLD_BOSS_MAIN_RSP, OnResposeGetBossMain);
			GameMain.Instance.evt.AddListener((int)PacketTid.SC_ONLINE_TIME, onResponseBossStateAndTime);
			GameMain.Instance.evt.AddListener((int)PacketTid.SC_RETENTION_INFO_RESPONSE, onResponseRetentionInfo);
			GameMain.Instance.evt.AddListener((int)PacketTid.SC_PICK_PRIZE_RECEIVE, onResponseBossPickPrizeReceive);

            GameMain.Instance.evt.AddListener((int)PacketTid.GET_ROULETTE_INFO_RESPONSE, OnResponseGetDialInfo);
            GameMain.Instance.evt.AddListener((int)PacketTid.ROULETTE_RESPONSE, OnResponseDialResponse);
            GameMain.Instance.evt.AddListener((int)PacketTid.GET_CIRCUS_STATE_RESPONSE, OnResponseGetAllActState);
            GameMain.Instance.evt.AddListener((int)PacketTid.GET_TIME_EXCHANGE_RESPONSE, OnResponseGetTimeExchange);            
            GameMain.Instance.evt.AddListener((int)PacketTid.TIMEGIFT_EXCHANGE_RESPONSE, OnResponseGetTimeExchangeItem);
            GameMain.Instance.evt.AddListener((int)PacketTid.RESPOSE_GET_TIMEGIFT_BUY, OnResponseGetTimeBuy);
            GameMain.Instance.evt.AddListener((int)PacketTid.GET_TIMEGIFT_BUY_RESPONSE, OnResponseGetTimeBuyItem);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GET_EXPENSE_GIFT_INFO, OnResponseGetExpenseGift);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_MAKE_EXPENSE_GIFT_INFO, OnResponseGetExpenseItemGift);

            #region 新版充值活动
            // The category payment state reply and each of the four per-activity gift replies
            // below get their own handler.
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_CATEGORY_PAYMENT_STATE, OnResponseGetAllPaymentActState);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_PAYMENT_DAILY_RECHARGE_GIFT, OnResponseGetActPaymentDailyRechargeGift);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_PAYMENT_FIRST_RECHARGE_GIFT, OnResponseGetActPaymentFirstRechargeGift);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_PAYMENT_GET_OVER_RECHARGE_GIFT, OnResponseGetActPaymentGetOverRechargeGift);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_PAYMENT_OVER_RECHARGE_GIFT, OnResponseGetActPaymentOverRechargeGift);

            // The charge activity states, week/month card, special VIP, grow-up fund and luck
            // package replies each pair a state packet with a reward packet. Both are routed to
            // separate handlers.
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CHARGE_STATES, OnResponseGetAllChargeActState);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CHONGZHI_WEEK_MONTH_CARD_STATES, OnResponseGetWeekMonthCardState);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CHONGZHI_WEEK_MONTH_CARD_REWARDS, OnResponseGetWeekMonthCardReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CHONGZHI_SPECIAL_STATES, OnResponseGetVipRechargeGiftState);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CHONGZHI_SPECIAL_REWARD, OnResponseGetVipRechargeGift);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CHONGZHI_GROW_UP_STATES, OnResponseGetGrowUpFundStates);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CHONGZHI_GROW_UP_REWARD, OnResponseGetGrowUpFund);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CHONGZHI_LUCK_PACKAGE_STATES, OnResponseGetLuckGiftState);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CHONGZHI_LUCK_PACKAGE_DIAMOND, OnResponseGetLuckGiftDiamond);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CHONGZHI_LUCK_PACKAGE_PACKPAGE, OnResponseGetLuckGiftPackpage);

            // Limited recharge replies come in plain and diamond variants, with one handler for
            // each of the four packets.
            GameMain.Instance.evt.AddListener((int)PacketTid.GET_RECHARGE_GIFT_INFO_RESPONSE, OnResponseGetRechargeGift);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_GET_LIMIT_RECHARGE_DIAMOND, OnResponseGetRechargeGiftDiamond);
            GameMain.Instance.evt.AddListener((int)PacketTid.GET_RECHARGE_GIFT_ITEM_RESPONSE, OnResponseGetRechargeGiftItem);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_GET_LIMIT_RECHARGE_ITEM_DIAMOND, OnResponseGetRechargeGiftItemDiamond);

            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_ALLIANCE_SINGLE_RECHARGE_INFO, OnResponseGetActBuild);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_GET_DAILY_RECHARGE_INFO, OnResponseGetDailyRechargeState);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_GET_DAILY_RECHARGE_DIAMOND, OnResponseGetDailyRechargeStateDiamond);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_GET_DAILY_RECHARGE_GIFT_RESPONSE, OnResponseGetDailyRechargeGift);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_GET_DAILY_RECHARGE_GIFT_DIAMOND, OnResponseGetDailyRechargeGiftDiamond);

            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CHONGZHI_LONG_CARD_STATES, OnResponseGetLongCardState);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CHONGZHI_LONG_CARD_REWARDS, OnResponseGetLongCardReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_PIECE_RECHARGE_GIFT_INFO, OnResponseGetStageGiftActivity);

            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_MID_AUTUMN_YUEHUI, OnResponseGetYuehui);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_USERITEM, OnResponseuseritem);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_LOCKITEM, OnResponselockitem);

            // One handler pair serves many activity IDs: INFO-style packets go to
            // OnResponseCarnival and most REWARD or STATE packets go to OnResponseCarnivalReward.
            // A change to either handler affects every registration in this block.
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_SINGLE_RECHARGE_INFO, OnResponseCarnival);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_SINGLE_RECHARGE_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_SINGLE_RECHARGE_DIAMOND_INFO, OnResponseCarnival);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_SINGLE_RECHARGE_DIAMOND_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CONSUME_REBATE_INFO, OnResponseCarnival);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CONSUME_REBATE_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_SINGLE_CONSUME_INFO, OnResponseCarnival);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_SINGLE_CONSUME_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GET_RECEIVE_CONSUME_INFO, OnResponseCarnival);
            // Despite its INFO suffix, this ID is routed to OnResponseCarnivalReward rather than
            // OnResponseCarnival.
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_CONSUME_REBATE_DIAMOND_INFO, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_POINTS_RECHARGE_INFO, OnResponseCarnival);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_POINTS_RECHARGE_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_POINTS_CONSUME_INFO, OnResponseCarnival);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_POINTS_CONSUME_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_VIP_RECHARGE_INFO, OnResponseCarnival);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_VIP_RECHARGE_STATE, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_VIP_RECHARGE_DIAMOND_INFO, OnResponseCarnival);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_VIP_RECHARGE_DIAMOND_STATE, OnResponseCarnivalReward);
            //-------------------------2019春节活动	新增已消费元宝消息
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_DRAGON_CONSUME_INFO, OnResponseCarnival);
            // The dragon, red and blue consume and recharge packets reuse the same carnival
            // handler pair as the block above.
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_DRAGON_CONSUME_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_DRAGON_RECHARGE_INFO, OnResponseCarnival);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_DRAGON_RECHARGE_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_RED_CONSUME_INFO, OnResponseCarnival);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_RED_CONSUME_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_RED_RECHARGE_INFO, OnResponseCarnival);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_RED_RECHARGE_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_BLUE_CONSUME_INFO, OnResponseCarnival);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_BLUE_CONSUME_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_BLUE_RECHARGE_INFO, OnResponseCarnival);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_BLUE_RECHARGE_REWARD, OnResponseCarnivalReward);
            // The combined dragon/blue gold packets use a separate pair, OnResponseCarnivalFinal
            // and OnResponseCarnivalFinalReward, instead of the shared carnival pair.
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_DRAGON_BLUE_GOLD_INFO, OnResponseCarnivalFinal);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_DRAGON_BLUE_GOLD_STATE, OnResponseCarnivalFinalReward);
            #endregion
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_BESTOWNEWGUILDTITLER_REQUEST, OnResponseResetUnionEmblem);
            // Guild replies follow, covering creation, info, list, search, membership, jobs, name,
            // notice, join rule, exit and donations. Each has its own handler.
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_CREATE_GUILD_RESPONSE, OnResponseCreateGuild);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GUILD_INFO, OnGetGuildInfo);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GUILD_LIST, OnGetGuildList);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_APPLY_GUILD_RESPONSE, OnResponseApply);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GUILD_GET_LOG, OnGetMessageList);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_SEARCH_GUILD, OnResponseSearchGuild);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GUILD_MEMBER_LIST, OnGetMemberList);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GUILD_REQ_INVITE_RESPONSE, OnResponseInvite);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_OPER_MEMBER_JOB, OnResponseOperateMemberJob);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_CHANGE_GUILD_NAME, OnResponseChangeGuildName);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_CHANGE_GUILD_NOTICE, OnResponseChangeGuildNotice);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ALTER_JOINRULE, OnResponseChangeJoinRule);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_EXIT_GUILD, OnResponseDismissGuild);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_SAVY_MEMBER_JOIN_GUILD, OnResponseHandApply);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_DONATE_BUG, OnResponseMemberDonate);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_RANDOM_GETLIST, OnGetRandomGuildList);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_EXIT_GUILD_RESPONSE, OnResponseExitGuild);

            //资源抢夺
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_RES_RAID_MAIN, OnResponseGetResWarMain);
            // Resource-raid replies and the S2C battle pushes that follow them are registered
            // together. Match start and battle start go to OnResponseWarReady and
            // OnResponseWarStart. Position, finish and bullet pushes go to their own handlers.
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_RES_RAID_NEXT_DEF, OnResponseGetResDefMain);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_RES_RAID_SET_DEF, OnResponseAddResDef);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_RES_RAID_REM_DEF, OnResponseRemoveResDef);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_RES_RAID_GEREWARD, OnResponseGetResDefReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_RES_RAID_BATTLE_PREPARE, OnResponseReadyBattle);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_RES_RAID_BATTLE_ATTEND, OnResponseJoinBattle);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_RES_RAID_SHIELD_ATTEND, OnResponseHasRoleJoin);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_RES_RAID_SHIELD_ATTEND_RUN, OnResponseHasRoleLeave);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_RES_RAID_BUILD_MAIN_INFO_MSG, OnResponseSetAttackSouls);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_RES_RAID_OFFICE_STATE, OnResponseReadyStartWar);
            GameMain.Instance.evt.AddListener((int)PacketTid.S2C_Start_Match, OnResponseWarReady);
            GameMain.Instance.evt.AddListener((int)PacketTid.S2C_Battle_Start, OnResponseWarStart);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_RES_RAID_SUCCESSFUL_SEND_MSG, OnResponseSoulActivity);
            GameMain.Instance.evt.AddListener((int)PacketTid.RESPONSE_CRYSTALNUM, OnResponseCrystalNum);
            GameMain.Instance.evt.AddListener((int)PacketTid.S2C_Gunboat_Position, OnResponsePushWarPos);
            GameMain.Instance.evt.AddListener((int)PacketTid.S2C_Battle_Finish, OnResponsePushWarFinish);
            GameMain.Instance.evt.AddListener((int)PacketTid.S2C_AddSkillBullet, OnResponsePushBulletCreate);
            GameMain.Instance.evt.AddListener((int)PacketTid.S2C_RemoveSkillBullet, OnResponsePushBulletHit);


            //魂系统
            GameMain.Instance.evt.AddListener((int)PacketTid.RESPONSE_GETSTATESOULBATTLE, OnChangeSoulBattleState);
            // Soul expedition start, complete and cancel replies each map to a dedicated handler,
            // and the battle-state reply is registered just above.
            GameMain.Instance.evt.AddListener((int)PacketTid.RESPONSE_STARTSOULEXPEDTION, OnResponseStartExpedition);
            GameMain.Instance.evt.AddListener((int)PacketTid.RESPONSE_COMPLETESOULEXPEDTION, OnResponseCompleteExpedition);
            GameMain.Instance.evt.AddListener((int)PacketTid.RESPONSE_CANCLESOULEXPEDTION, OnResponseCancleExpedition);

            //军团军功争夺
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ADD_MILITARY_NUM_RESPONSE, OnAddMilitaryNumResponse);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GET_FORCES_WAR_MAIN_RSP, OnGetForcesWarMainResponse);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_FORCES_WAR_ATTACK_TARGET_RSP, OnForcesWarAttackTargetResponse);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_FORCES_WAR_ATTACK_RSP, OnForcesWarAttackResponse);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_FORCES_WAR_BATTLE_FINISH_RSP, OnForcesWarBattleFinishResponse);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_FORCES_WAR_MEMBER_SCORE_RANK_MSG, OnForcesWarScoreRankMessage);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_BUY_MILITARY_RSP, OnBuyMilitaryResponse);

            GameMain.Instance.evt.AddListener((int)PacketTid.BUY_ENERGY_RESPONSE, buyEnergyResult);//购买体力

            //邮件
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GET_MAIL_LIST, OnResponseGetMailList);
            // Mail replies cover list, read, reward opening and removal of mails without rewards.
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_READ_MAIL, OnResponseReadMail);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_OPEN_MAIL_REWARD, OnResponseRecMailReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_REMOVE_NO_REWARD_MAIL, OnResponseRemoveNoRewardMail);

            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GET_ONLINE_GIFT_INFO, OnResponseOnlineGift);

            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CHARGEGIFT_STATES, onResponseGetFuLiActState);

            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CUMREQUEST_STATES, onResponseGetLevelReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CUMREQUEST_REWARD, onResponseLevelReward);

            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_SEVENLAND_STATES, onResponseGetSevenLandReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_SEVENLAND_REWARD, onResponseSevenLandReward);

            //装备建议
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ONEKEYEQUIP_RESPONSE, OnResponseOneKeyEquip);
            // The one-key equip, strengthen and remove replies are registered as a group.
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ONEKEYSTRENGTH_RESPONSE, OnResponseOneKeyStrength);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ONEKEYREMOVEEQUIP_RESPONSE, OnResponseOneKeyRemoveEquip);

            GameMain.Instance.evt.AddListener((int)PacketTid.SC_SOULLEVELUP_RESPONSE, OnResponseUpSoulLV);

            GameMain.Instance.evt.AddListener((int)PacketTid.SC_REFACTOR_DIAMOND_NUM_RESPONSE, OnResponseRefactor);

            GameMain.Instance.evt.AddListener((int)PacketTid.GET_CHAT_CACHE_RESPONSE, OnResponseChatCaChe); //聊天请求记录回调

            #region 关卡全民竞猜
            // The morra open-state reply is handled by OnResponseGetFistOpenState, defined below.
            // The enemy-info and fire-mode replies in this region have their own handlers.
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GET_FIRST_OPEN_STATE_RESPONSE, OnResponseGetFistOpenState);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GET_ENEMY_INFO_RESPONSE, OnResponseGetEctypeEnemy);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GET_ARENA_ROBOT_RESPONSE, OnResponseGetArenaEnemy);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GET_FIRE_MODE_ENEMY_RSP, OnResponseGetEventEnemy);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GET_CHALLENGE_ENEMY_RSP, OnResponseGetTowerEnemy);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GET_FORCES_WAR_ENEMY_RSP, OnResponseGetMilitaryEnemy);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GET_FIRE_MODE_MAIN_RSP, OnResponseGetEventMain);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_OPEN_FIRE_MODE_BOX_RSP, OnResponseOpenBox);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_FIRE_MODE_BUY_ATK_NUM_RSP, OnResponseBuyEventAtkNum);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ECTYPE_CHECK_POINT_REWARD_RSP, OnResponseRecChapterStarReward);
            #endregion

            GameMain.Instance.evt.AddListener((int)PacketTid.SC_LOGIN_REWARD_INFO_RSP, OnResponseGetLoginRewardInfo); //获取7天登录信息
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_RECEIVE_LOGIN_REWARD_RSP, OnResponseReceiveLoginReward); //领取7天赠礼赠礼回调

            GameMain.Instance.evt.AddListener((int)PacketTid.SC_CHARGE_RECORD, OnResponseIOSRechar);

            GameMain.Instance.evt.AddListener((int)PacketTid.SC_EXCHANGE_CODE_STATE_BACK, OnResponseExchangeCodeState);

            //评价好评
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_COMMENTISRECIVE, OnResponseComment_Gift);
            //点击领取评价好评奖励
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_COMMENT_GIFT_RECIVE, OnResponseGetComment_Gift);
            //-------------------------活动相关消息协议-----------------
            //--消息监听
            //-[活动-单笔充值] 获取活动数据 
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_SINGLE_RECHARGE, OnResponseGetActSingleRecharge);
            // Each single-recharge registration has a diamond counterpart with a separate handler,
            // both for the data reply and for the reward reply below.
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_SINGLE_DIAMOND_STATE, OnResponseGetActSingleRechargeDiamond);
            //-[活动-单笔充值] 领取奖励 
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_DRAW_SINGLE_RECHA_PACKET, OnResponseGetActSingleRechargeReward);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_DIAMOND_DRAW_SINGLE_RECHA_PACKET, OnResponseGetActSingleRechargeRewardDiamond);
            //-[活动-连续充值] 获取活动数据 
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CONTINUOUS_RECHARGE_HEAD, OnResponseGetActContinuousRecharge);
            //-[活动-连续充值] 领取奖励 
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_OPEN_CONTINUOUS_RECHARGE_BOX, OnResponseGetActContinuousRechargeReward);
            //-[活动-精英竞技场] 获取活动数据 
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_ARENA_INFO, OnResponseGetActArena);
            //-[活动-专属兑换] 获取活动数据 
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_GET_SPECIAL_SHOP_ITEM_INFO, OnResponseGetExclusiveExchange);
            // 金币转盘
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_CIRCUS_DIAMOND_INFO_NOTIFY, OnResponseGetDiamondDial);
            //-[活动-专属兑换] 领取
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_SPECIAL_EXCHANGE_ITEM, OnResponseExclusiveExchangeItem);
            //-巅峰充值榜 
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_TOP_UP_RANK, OnResponseGetActRechargeRank);
            //-充值高达大酬宾
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_TOP_RECHARGE_REWARD, OnResponseGetActRechargeGiveGaoDa);
            //-天降豪礼(充值编号1)
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_ACT_RECHARGE_REWARD_PICKING_INFO, OnResponseGetActRechargeCumulativeServer);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_LOL_LOTTERY_INFO, OnResponseGetTwoDiaoLuo);

            // All three medical replies feed DataPool.medicalManager. Only the list reply can open
            // a panel; the item-use and answer replies only refresh rates.
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_GET_MEDICAL_LIST_RESPONSE, OnResponseMedicalInfo);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_MEDICAL_USE_ITEM_RESPONSE, OnResponseMedicalUseItem);
            GameMain.Instance.evt.AddListener((int)PacketTid.SC_MEDICAL_ANSWER_RESPONSE, OnResponseMedicalAnswer);
        }

        #region RESPONSE
        // 请求医疗界面
        private void OnResponseMedicalInfo(object param)
        {
            // The argument must be a byte[]. The as-cast yields null for anything else, and the
            // MemoryStream constructor then throws ArgumentNullException before any deserializing.
            // Every deserializing handler below uses the same pattern.
            byte[] datas = param as byte[];
            System.IO.MemoryStream tMMS = new System.IO.MemoryStream(datas);
            // protobuf-net reads the whole stream into a new SC_MedicalList, and fields absent
            // from the bytes keep their default values.
            SC_MedicalList msg = ProtoBuf.Serializer.Deserialize<SC_MedicalList>(tMMS);

            // The list is stored before the flag check, so the manager already holds the new state
            // whenever the panel is opened from here.
            DataPool.medicalManager.InitServerData(msg);

            // Only a reply that finds questOpenPanel true opens the entrance panel. Clearing the
            // flag first means a later SC_MedicalList only refreshes data and does not reopen the
            // panel.
            if (DataPool.medicalManager.questOpenPanel)
            {
                DataPool.medicalManager.questOpenPanel = false;
                GameTools.OpenPanelIDManage(PANEL_ID.MedicalEntrancePanel, null);
            }
        }
        // 更新作弊器倍率
        private void OnResponseMedicalUseItem(object param)
        {
            byte[] datas = param as byte[];
            System.IO.MemoryStream tMMS = new System.IO.MemoryStream(datas);
            // The item-use reply shares the SC_addRate message and the FreshAddRate call with the
            // answer reply below.
            SC_addRate msg = ProtoBuf.Serializer.Deserialize<SC_addRate>(tMMS);
            DataPool.medicalManager.FreshAddRate(msg);
        }
        // 更新答题倍率
        private void OnResponseMedicalAnswer(object param)
        {
            byte[] datas = param as byte[];
            System.IO.MemoryStream tMMS = new System.IO.MemoryStream(datas);
            SC_addRate msg = ProtoBuf.Serializer.Deserialize<SC_addRate>(tMMS);
            // Apart from the packet it is registered under, this handler matches
            // OnResponseMedicalUseItem; both end in FreshAddRate.
            DataPool.medicalManager.FreshAddRate(msg);
        }
        private void OnResponseExchangeCodeState(object param)
        {
            byte[] datas = param as byte[];
            System.IO.MemoryStream tMMS = new System.IO.MemoryStream(datas);
            ExchangeCodeState msg = ProtoBuf.Serializer.Deserialize<ExchangeCodeState>(tMMS);
            // The message is written to both RoleModel and DataPool's roleInfo, so readers of
            // either see the latest state. Changing only one of these two lines would let them
            // disagree.
            Singleton<RoleModel>.Instance.exchangeCodeState = msg;
            Singleton<DataPool>.Instance.roleInfo.exchange_code_is_open = msg;
        }

        private void OnResponseBindingFBORGoogleResult(object param)
        {
            // The payload is not deserialized, so success or failure of the binding gives the same
            // tip, 2206.
            GameTools.CreateTip(2206);
        }
        //首次猜拳回调
        public void OnResponseGetFistOpenState(System.Object arg)
        {
            byte[] datas = arg as byte[];
            System.IO.MemoryStream tMMS = new System.IO.MemoryStream(datas);
            GetFistOpenStateResponse msg = ProtoBuf.Serializer.Deserialize<GetFistOpenStateResponse>(tMMS);
            // An open value of 1 only opens the morra panel. The interval field is not read and
            // morraDateTime is left unchanged.
            if (msg.open == 1) //开启界面
            {
                GameTools.OpenPanelIDManage(PANEL_ID.MORRAPANEL, null);
            }
            else
            {
                // Splitting on brackets, commas and spaces, with empty entries dropped, flattens
                // the interval into number tokens read three at a time as hour, minute and second.
                // For example, "[[10,0,0],[20,30,0]]" becomes 10,0,0,20,30,0, which yields two
                // times.
                string[] timeArr = msg.interval.Split(new Char[] { '[', ']', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                List<DateTime> times = new List<DateTime>();
                // Each parsed time takes its year, month and day from the server clock, so all
                // times fall on the server's current day and compare directly with today.
                DateTime today = GameTools.GetDateTimeFromServerTime();
                // This assumes the token count is a multiple of three. A leftover token makes i+1
                // or i+2 index past the array and throws. A non-numeric token makes int.Parse
                // throw. An hour, minute or second out of range makes the DateTime constructor
                // throw.
                for (int i = 0; i < timeArr.Length; i += 3)
                {
                    int hour = int.Parse(timeArr[i]);
                    int minute = int.Parse(timeArr[i + 1]);
                    int second = int.Parse(timeArr[i + 2]);
                    times.Add(new DateTime(today.Year, today.Month, today.Day, hour, minute, second));
                }
                // An interval that is empty or holds only separators yields no times. It is only
                // logged: no tip is shown and morraDateTime keeps its previous list.
                if (times.Count <= 0)/*空时间 -- 不开还能说啥呢*/
                {
                    UnityEngine.Debug.LogError("-- silent -- 猜拳开启时间 不存在 -- 可能格式不对");
                }
                else
                {
                    // Sorting ascending with CompareDateTime puts the earliest time at index 0 and
                    // the latest at the end. Both the past-last check and the forward scan below
                    // rely on this order.
                    times.Sort(CompareDateTime);
                    // The manager receives the list already sorted ascending, after the empty case
                    // has been excluded.
                    Singleton<CurMorraManager>.Instance.morraDateTime = times;
                    string timeStr = "";
                    // Once server time is past the latest time of the day, the earliest time is
                    // shown. With times 10:00:00 and 20:30:00 at 21:00, the tip shows 10:00:00.
                    if (today > times[times.Count - 1])
                    {
                        timeStr = FormatDateTimeHMS(times[0].Hour, times[0].Minute, times[0].Second);
                    }
                    else
                    {
                        // Stepping by two checks only indices 0, 2, 4 and so on, and picks the
                        // first of these later than now. With 10:00, 12:00, 14:00 and 16:00 at
                        // 11:00, index 0 is passed and index 2 gives 14:00. At 15:00 neither index
                        // 0 nor index 2 is later, so timeStr stays empty.
                        for (int i = 0; i < times.Count; i+=2)
                        {
                            if (today < times[i])
                            {
                                timeStr = FormatDateTimeHMS(times[i].Hour, times[i].Minute, times[i].Second);
                                break;
                            }
                        }
                    }
                    // The tip is built from error text 3067, with the chosen time as its single
                    // argument.
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3067, new string[] { timeStr }), 0, false);
                }
            }
        }

        /// <summary>
        /// An ascending comparer for List.Sort: it returns 1 when the left time is later, 0 when
        /// the times are equal and -1 otherwise.
        /// </summary>
        private int CompareDateTime(DateTime dL, DateTime dR)
        {
            if (dL > dR) return 1;
            else if (dL == dR) return 0;
            else return -1;
        }
        /// <summary>
        /// 格式化时分秒
        /// </summary>
        /// <param name="hour">时</param>
        /// <param name="minute">分</param>
        /// <param name="second">秒</param>
        /// <returns></returns>
        private string FormatDateTimeHMS(int hour, int minute, int second)
        {
            // Passes five pieces to FixTool.GetArrStringToString, with each number padded by
            // FormatTimeNum. For 9, 5 and 30 the pieces are "09", ":", "05", ":", "30".
            return FixTool.GetArrStringToString(new string[] { FormatTimeNum(hour), ":", FormatTimeNum(minute), ":", FormatTimeNum(second) });
        }
        private string FormatTimeNum(int time)
        {
            string TimeStr = "";
            // Only values 0 through 9 get a leading zero. So 7 becomes "07", 12 stays "12", and a
            // negative value such as -3 keeps its plain text "-3".
            if (0 <= time && time < 10) TimeStr = FixTool.GetArrStringToString(new string[] { "0", time.ToString() });
            else TimeStr = FixTool.GetArrStringToString(new string[] { time.ToString() });
            return TimeStr;
        }

        public void OnResposeSignIn(System.Object arg)
        {
            byte[] datas = arg as byte[];
            System.IO.MemoryStream tMMS = new System.IO.MemoryStream(datas);
            SignInResponse msg = ProtoBuf.Serializer.Deserialize<SignInResponse>(tMMS);
            if (msg.result == WealResult.WEAL_SUCCESS)
            {
            }
        }

        public void OnResposeRechargeSuccess(System.Object arg)
        {
            byte[] datas = arg as byte[];
            System.IO.MemoryStream tMMS = new System.IO.MemoryStream(datas);
            NotifyRechargeSuccess msg = ProtoBuf.Serializer.Deserialize<NotifyRechargeSuccess>(tMMS);
            //暂时不用
        }
        /// <summary>
        /// 当等级发生变化时
        /// </summary>
        /// <param name="arg"></param>
        public void OnResposeRoleLevelUpReward(System.Object arg)
        {
            byte[] datas = arg as byte[];
            System.IO.MemoryStream tMMS = new System.IO.MemoryStream(datas);
            NotifyRoleLevelUp msg = ProtoBuf.Serializer.Deserialize<NotifyRoleLevelUp>(tMMS);
            
            // isAvailable records whether any reward part was present, and it alone decides
            // whether the stored reward is replaced.
            bool isAvailable = false;
            //设置信息
            CommonReward data = new CommonReward();

            // Only a positive diamond count is copied into the reward.
            if (msg.diamond > 0)
            {
                data.diamond = msg.diamond;
                isAvailable = true;
            }

            //奖励物品 
            if (msg.item.Count > 0)
            {
                // item and item_num are parallel lists read with the same index, so item_num needs
                // at least as many entries as item or the indexer throws. Negative counts are
                // clamped to 0. For example, item [101, 102] with item_num [5, -1] gives drops of
                // 5 and 0.
                for (int i = 0; i < msg.item.Count; i++)
                {
                    //奖励物品 
                    data.item.Add(new ItemDrop() { type = (int)ItemTypeState.ITEM, itemId = msg.item[i], num = msg.item_num[i] < 0 ? 0 : msg.item_num[i] });
                }
                isAvailable = true;
            }
            if (msg.ship_equip.Count > 0)
            {
                for (int i = 0; i < msg.ship_equip.Count; i++)
                {
                    // Equipment drops go into the same data.item list as items and are told apart
                    // only by their EQUIPMENT type. ship_equip_num must be at least as long as
                    // ship_equip for the same reason as above.
                    data.item.Add(new ItemDrop() { type = (int)ItemTypeState.EQUIPMENT, itemId = msg.ship_equip[i], num = msg.ship_equip_num[i] < 0 ? 0 : msg.ship_equip_num[i] });
                }
                isAvailable = true;
            }

            // When the message carries no positive diamonds, no items and no equipment,
            // roleLevelUpReward keeps whatever it held before.
            if (isAvailable) Singleton<DataPool>.Instance.roleLevelUpReward = data;
        }

        /// <summary>
        /// 新vip系统，先在vip相关界面尝试请求
        /// </summary>
        /// <param name="arg"></param>
        public void OnResposeVipFirst(System.Object arg)
        {
            byte[] datas = arg as byte[];
            System.IO.MemoryStream tMMS = new System.IO.MemoryStream(datas);
            GetVIPFirstResponse msg = ProtoBuf.Serializer.Deserialize<GetVIPFirstResponse>(tMMS);
            // The server's vipfirst list replaces listVIPFirstUnit as a whole; nothing is merged
            // with the previous list.
            Singleton<DataPool>.Instance.mActiveManager.listVIPFirstUnit = msg.vipfirst;
        }

        public void OnResposeGetCharge(System.Object arg)
        {
            // The payload is not read. ContainsKey is checked before the indexer, so a VIP panel
            // absent from current.panels falls through to the log branch and does not throw.
            if (SceneMgr.Instance.current.panels.ContainsKey(PANEL_ID.MainScene_VIPPanel) && SceneMgr.Instance.current.panels[PANEL_ID.MainScene_VIPPanel].isVisable)
            {
                VIPPanel vippanel = SceneMgr.Instance.current.panels[PANEL_ID.MainScene_VIPPanel] as VIPPanel;
                // GetRechargeReturn is called only when the panel's mRoot is set. A visible panel
                // whose mRoot is null is skipped silently, without the log below.
                if (vippanel.mRoot != null)
                {
                    vippanel.GetRechargeReturn();
                }
            }
            else
            {
                // When the VIP panel is missing or hidden, the reply has no effect beyond this
                // debug log.
                Debug.Log("vip 界面处于隐藏状态，无法触发");
            }
        }

        public void OnResposeGetQQRechage(System.Object arg)
        {
            // The handle is passed into vp_Timer.In, so the callback can check handle.Active and
            // cancel its own timer after doing its work.
            vp_Timer.Handle handle = new vp_Timer.Handle();
            // The refresh runs three seconds after the packet arrives, and the packet's payload is
            // never read.
            vp_Timer.In(3f, () =>
            {
                // Unlike OnResposeGetCharge, there is no ContainsKey check, so each of these panel
                // IDs has to be present in current.panels when the timer fires. Only visible
                // panels get a refresh request.
                if(SceneMgr.Instance.current.panels[PANEL_ID.Actpayment_Daily_Recharge_Gift].isVisable)
                    GetInstance().SendGetActPaymentDailyRechargeGift();
                if (SceneMgr.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].isVisable)
                    GetInstance().SendGetGrowUpFundStatesPacket();
                if (SceneMgr.Instance.current.panels[PANEL_ID.ChargeAct_Luck_Gift].isVisable)
                    GetInstance().SendGetLuckPackageStatusPacket();
                // The VIP first data is requested on every call, whichever panels are visible.
                GetVIPFirstPacket sendMsg = new GetVIPFirstPacket();
                GameMain.Instance.Send(sendMsg);
                if (handle.Active)
                    handle.Cancel();
            }, handle);
        }
        /// <summary>
        /// Does the same refresh as the QQ callback, but immediately and without a timer. It also
        /// covers the single-recharge, diamond single-recharge, continuous recharge, card and
        /// limited recharge panels. The payload is not read.
        /// </summary>
        public void OnResposeGetRENLEVELGooglePayResult(System.Object arg)
        {
            if (SceneMgr.Instance.current.panels[PANEL_ID.Actpayment_Daily_Recharge_Gift].isVisable)
                GetInstance().SendGetActPaymentDailyRechargeGift();
            if (SceneMgr.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].isVisable)
                GetInstance().SendGetGrowUpFundStatesPacket();
            if (SceneMgr.Instance.current.panels[PANEL_ID.ChargeAct_Luck_Gift].isVisable)
                GetInstance().SendGetLuckPackageStatusPacket();
            GetVIPFirstPacket sendMsg = new GetVIPFirstPacket();
            GameMain.Instance.Send(sendMsg);
            if (SceneMgr.Instance.current.panels[PANEL_ID.SingelRechargePanel].isVisable)
                GetInstance().SendGetActSingleRecharge();
            if (SceneMgr.Instance.current.panels[PANEL_ID.singelRechargeDiamondPanel].isVisable)
                GetInstance().SendGetActSingleRechargeDiamond();
            if (SceneMgr.Instance.current.panels[PANEL_ID.ContinuousRechargePanel].isVisable)
                GetInstance().SendGetActContinuousRecharge();
            if (SceneMgr.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable)
                GetInstance().SendGetWeekMonthCardState();
            // Visibility of the week/month card panel triggers both the week/month card state
            // request above and this long card state request.
            if (SceneMgr.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable)
                GetInstance().SendGetLongCardState();
            // Indexes current.panels directly like the checks above, so LimitRecharge must be
            // present as a key. When visible, it gets a fresh recharge gift request.
            if (SceneMgr.Instance.current.panels[PANEL_ID.LimitRecharge].isVisable)
                GetInstance().SendRechargeGiftMessage();
        }
        #endregion
    }
}
