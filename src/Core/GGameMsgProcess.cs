/*
 * Builds outgoing request packets for payment channels, operations activities, the carnival event,
 * the boss event, guilds, guild guardians and the guild war, and hands each one to
 * GameMain.Instance.Send. Each Send method creates a fresh packet, copies its arguments or values
 * read from shared singletons such as DataPool and ActivityModel into the packet's data fields,
 * and sends it; none of them reads a reply. Most methods send unconditionally, while a few first
 * check client-side state (current boss activity type, the player's union_job, a configured level
 * range, an empty name) and either drop the request silently or show an error tip instead.
 */
using System;
using System.Collections.Generic;
using com.lorlatra.battlemodule;

namespace Core
{
public partial class GGameMsgProcess : GTCPMsgProcess
{
    /// <summary>
    /// Creates the shared processor on the first call and returns that same object on every later
    /// call, so every caller in the client talks through one instance.
    /// </summary>
    public static GGameMsgProcess GetInstance()
    {
        if (_instance == null)
        {
            _instance = new GGameMsgProcess();
        }
        return _instance;
    }
    /// <summary>
    /// 获取UC签名
    /// </summary>
    /// <param name="role_id"></param>
    /// <param name="role_name"></param>
    /// <param name="grade"></param>
    /// <param name="callback_info"></param>
    /// <param name="amount"></param>
    /// <param name="server_id"></param>
    /// <param name="notify_url"></param>
    public void SendGetUCSignPacket(string role_id, string role_name, string grade, string callback_info, string amount, string server_id, string notify_url)
    {
        GetUCSignPacket p = new GetUCSignPacket();
        // The callback info, amount and notify URL are copied as plain strings; the amount is sent
        // exactly as the caller formatted it, and nothing here parses, trims or checks it, so an
        // empty or malformed value goes out unchanged.
        p.data.callback_info = callback_info;
        p.data.amount = amount;
        p.data.notify_url = notify_url;
        GameMain.Instance.Send(p);
    }
    //腾讯充值请求
    public void SendQQRechargePacket(String platform, int entry_id, int payment_act_id, string openid, string openkey, string pf, string pfkey)
    {
        QQRechargeRequestPacket data = new QQRechargeRequestPacket();
        // Each of the seven arguments is copied one-to-one into the same-named request field, with
        // no null or empty checks; platform is typed String, which is the same type as string.
        data.data.platform = platform;
        data.data.entry_id = entry_id;
        data.data.payment_act_id = payment_act_id;
        data.data.openid = openid;
        data.data.openkey = openkey;
        data.data.pf = pf;
        data.data.pfkey = pfkey;
        GameMain.Instance.Send(data);
    }
    public void SendGetVivoSignPacket(String role_id, String cpOrderId, String extInfo, String notifyUrl, String orderAmount, String orderDesc, String orderTitle)
    {
        var packet = new GetVivoSignPacket();
        // All seven strings go into same-named fields unchanged, including orderAmount, which
        // stays a string here just as in the UC sign request.
        packet.data.role_id = role_id;
        packet.data.cpOrderId = cpOrderId;
        packet.data.extInfo = extInfo;
        packet.data.notifyUrl = notifyUrl;
        packet.data.orderAmount = orderAmount;
        packet.data.orderDesc = orderDesc;
        packet.data.orderTitle = orderTitle;
        GameMain.Instance.Send(packet);
    }
    /// <summary>
    /// This overload shares its name with the seven-argument version but builds an
    /// AmCreateOrderPacket instead; C# picks it purely by its three-string parameter list, so a
    /// call with three strings sends the order-creation request, not a sign request.
    /// </summary>
    public void SendGetVivoSignPacket(String user_id, String subject, String ext_info)
    {
        var packet = new AmCreateOrderPacket();
        packet.data.user_id = user_id;
        packet.data.subject = subject;
        packet.data.ext_info = ext_info;
        GameMain.Instance.Send(packet);
    }
    public void SendMHRRechargeEntry(int act_id, int entry_id, string channel, string buyer_id)
    {
        MHRRechargeEntryPacket packet = new MHRRechargeEntryPacket();
        // act_id and entry_id are passed through unchecked; the buyer_id parameter lands in the
        // field named buyer, not buyer_id.
        packet.data.act_id = act_id;
        packet.data.entry_id = entry_id;
        packet.data.channel = channel;
        packet.data.buyer = buyer_id;
        GameMain.Instance.Send(packet);
    }
    public void SendSamSungRechargeEntry(string purchasedId)
    {
        SamSungRechargePacket packet = new SamSungRechargePacket();
        // The purchase id is sent in data.id and is the only field this request sets.
        packet.data.id = purchasedId;
        GameMain.Instance.Send(packet);
    }
    /// <summary>
    /// 请求所有后台活动状态
    /// </summary>
    public void SendGetAllActivityPack()
    {
        // The request carries no fields, so it goes out with whatever defaults the packet type
        // gives its data.
        GetAllActStatePacket p = new GetAllActStatePacket();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 7级奖励
    /// </summary>
    public void SendActLevelRewardMessage()
    {
    }
    /// <summary>
    /// 请求限时兑换
    /// </summary>
    public void SendTimeExchangeMessage()
    {
        // Forms a query-then-act pair with SendTimeExchangeItemMessage: this asks for the exchange
        // state, and the later call sends one entry id to exchange.
        GetTimeExchangePacket p = new GetTimeExchangePacket();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 限时兑换兑换物品
    /// </summary>
    /// <param name="itemId"></param>
    public void SendTimeExchangeItemMessage(int itemId)
    {
        GetTimeExchangeItemPacket p = new GetTimeExchangeItemPacket();
        // The argument is named itemId but is written to entry_id, so callers pass the id of the
        // exchange entry.
        p.data.entry_id = itemId;
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 请求限时抢购
    /// </summary>
    public void SendTimeBuyMessage()
    {
        // Query half of the time-buy pair; SendTimeBuyItemMessage sends the chosen entry.
        GetTimeBuyPacket p = new GetTimeBuyPacket();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 限时抢购购买物品
    /// </summary>
    /// <param name="itemId"></param>
    public void SendTimeBuyItemMessage(int itemId)
    {
        GetTimeBuyItemPacket p = new GetTimeBuyItemPacket();
        // As with the exchange request, itemId is stored as entry_id.
        p.data.entry_id = itemId;
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 请求花费礼包
    /// </summary>
    public void SendExpenseGiftMessage()
    {
        // Query half of the expense-gift pair; SendExpenseGiftItemMessage claims one entry.
        GetExpenseGiftPacket p = new GetExpenseGiftPacket();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 领取花费礼包
    /// </summary>
    /// <param name="itemId"></param>
    public void SendExpenseGiftItemMessage(int itemId)
    {
        GetExpenseGiftItemPacket p = new GetExpenseGiftItemPacket();
        // The itemId argument again becomes entry_id without any range check.
        p.data.entry_id = itemId;
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 活动建设
    /// </summary>
    /// <param name="actId">活动id</param>
    public void SendActBuildMessage(int actId)
    {
        GetActBuildPacket p = new GetActBuildPacket();
        // Unlike the entry-based requests, this one is keyed by the activity id in act_id.
        p.data.act_id = actId;
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 获取限时竞技场
    /// </summary>
    public void SendActLimitArenaMessage()
    {
        // Field-less query; the packet type alone selects what the request asks for.
        GetActArenaPacket p = new GetActArenaPacket();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 专属兑换
    /// </summary>
    public void SendActExclusiveExchangeMessage()
    {
        // Query half of the exclusive-exchange pair; SendExclusiveExchangeItemMessage sends the
        // chosen entry.
        GetExclusiveExchangePacket p = new GetExclusiveExchangePacket();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 许愿池
    /// </summary>
    public void SendDiamondDialMessage()
    {
        // Field-less query request for the wish-pool data.
        GetDiamondDialPacket p = new GetDiamondDialPacket();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 专属兑换兑换
    /// </summary>
    /// <param name="itemId">条目ID</param>
    public void SendExclusiveExchangeItemMessage(int itemId)
    {
        GetExclusiveExchangeItemPacket p = new GetExclusiveExchangeItemPacket();
        // itemId is written to entry_id, matching the other claim requests in this file.
        p.data.entry_id = itemId;
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 所有充值活动数据
    /// </summary>
    public void SendGetAllPaymentActStatePack()
    {
        // Field-less query for every payment activity at once.
        GetAllPaymentActStatePacket p = new GetAllPaymentActStatePacket();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 领取每日充值奖励
    /// </summary>
    public void SendGetActPaymentDailyRechargeGift()
    {
        // Field-less claim; which reward is granted is left to the packet type, since no entry id
        // is sent.
        GetDailyRechargeGiftPacket p = new GetDailyRechargeGiftPacket();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 领取首冲奖励
    /// </summary>
    public void SendGetActPaymentFirstRechargeGift()
    {
        // Field-less claim, like the daily recharge gift above.
        GetActPaymentFirstRechargeGiftPacket p = new GetActPaymentFirstRechargeGiftPacket();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 获得累冲奖励
    /// </summary>
    public void SendGetActPaymentGetOverRechargeGift()
    {
        // Sends GetActPaymentGetOverRechargeGiftPacket, a different packet type from the
        // GetActPaymentOverRechargeGiftPacket sent by SendGetActPaymentOverRechargeGift; the two
        // method names differ only by the inner Get, so check which request a caller needs.
        GetActPaymentGetOverRechargeGiftPacket p = new GetActPaymentGetOverRechargeGiftPacket();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 客户端点击领取累冲奖励,发送领取请求
    /// </summary>
    public void SendGetActPaymentOverRechargeGift()
    {
        // Field-less request; no entry id is attached.
        GetActPaymentOverRechargeGiftPacket p = new GetActPaymentOverRechargeGiftPacket();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 7日奖励相关请求
    /// </summary>
    public void SendActQiRiGiftStateMessage()
    {
    }
    #region  抽奖
    /// <summary>
    /// 抽奖
    /// </summary>
    /// <param name="type">1000为免费，22参数为魂岛，20为钻石</param>
    public void SendGetDialPacket(int type)
    {
        GetDialPacket p = new GetDialPacket();
        // The type value is copied without validation, so any int, not only the documented ones,
        // reaches the packet.
        p.data.type = type;
        GameMain.Instance.Send(p);
    }
    public void SendDialPacket()
    {
        // Unlike GetDialPacket, DialPacket carries no type field, so it sends no choice of draw.
        DialPacket p = new DialPacket();
        GameMain.Instance.Send(p);
    }
    #endregion
    #region 活动月卡数据等
    /// <summary>
    /// 获取所有活动
    /// </summary>
    public void SendGetAllChargeActivityPacket()
    {
        // Field-less query for all charge activities.
        GetAllChargeActivityPacket p = new GetAllChargeActivityPacket();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 获取周月卡状态
    /// </summary>
    public void SendGetWeekMonthCardState()
    {
        // Field-less state queries; the matching reward requests below each carry an entry id.
        GetWeekMonthCardState p = new GetWeekMonthCardState();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 获取长期卡状态
    /// </summary>
    public void SendGetLongCardState()
    {
        // Field-less query for the long-term card state.
        GetLongCardState p = new GetLongCardState();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 领取月奖励
    /// </summary>
    /// <param name="entryId"></param>
    public void SendGetWeekMonthCardReward(int entryId)
    {
        GetWeekMonthCardReward p = new GetWeekMonthCardReward();
        // entryId selects which card reward to claim and is sent unchecked.
        p.data.entry_id = entryId;
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 领取长期卡奖励
    /// </summary>
    /// <param name="entryId"></param>
    public void SendGetLongCardReward(int entryId)
    {
        GetLongCardReward p = new GetLongCardReward();
        // Same shape as the week/month reward request, but a different packet type.
        p.data.entry_id = entryId;
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 获得限时豪礼礼包启动没
    /// </summary>
    public void SendGetUpgradeGiftInfo()
    {
        // Field-less query for the upgrade gift activity.
        GetUpgradeGiftAct p = new GetUpgradeGiftAct();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 获得登录领奖
    /// </summary>
    public void SendGetDataInfo()
    {
        // Field-less request; the packet type alone defines it.
        GetyuehuiPacket p = new GetyuehuiPacket();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 使用道具
    /// </summary>
    public void SendDatauseritemInfo(int soulid, int itemid, int usenum)
    {
        UsetitemPacket p = new UsetitemPacket();
        // Parameters arrive as (soulid, itemid, usenum) but are assigned by field name, so
        // swapping the first two arguments at a call site would send a soul id as the item id;
        // usenum becomes item_num unchecked, so zero or negative counts go out as given.
        p.data.item_id = itemid;
        p.data.soul_id = soulid;
        p.data.item_num = usenum;
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 锁定道具
    /// </summary>
    public void SendDatalockitemInfo(int soulid, int level)
    {
        LockitemPacket p = new LockitemPacket();
        p.data.soul_id = soulid;
        // The level argument is written to the intimacy_lv field.
        p.data.intimacy_lv = level;
        GameMain.Instance.Send(p);
    }
    #endregion
    #region vip礼包，成长基金，福利相关
    /// <summary>
    /// 请求VIP礼包信息
    /// </summary>
    public void SendGetVIPRechargeGiftStatesPacket()
    {
        // Query half of the VIP gift pair; SendGetVipRechargeGiftPacket claims one entry.
        GetVIPRechargeGiftStatesPacket p = new GetVIPRechargeGiftStatesPacket();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 领取VIP礼包
    /// </summary>
    /// <param name="entryId"></param>
    public void SendGetVipRechargeGiftPacket(int entryId)
    {
        GetVipRechargeGiftPacket p = new GetVipRechargeGiftPacket();
        // entryId picks the VIP gift entry to claim.
        p.data.entry_id = entryId;
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 获取成长基金信息
    /// </summary>
    public void SendGetGrowUpFundStatesPacket()
    {
        // Query half of the growth-fund pair; SendGetGrowUpFundPacket claims one level's entry.
        GetGrowUpFundStatesPacket p = new GetGrowUpFundStatesPacket();
        GameMain.Instance.Send(p);
    }
    /// <summary>
    /// 获取某级成长基金
    /// </summary>
    public void SendGetGrowUpFundPacket(int entryId)
    {
        GetGrowUpFundPacket p = new GetGrowUpFundPacket();
        // entryId selects the fund entry; no check that it was reported as claimable is done here.
        p.data.entry_id = entryId;
        GameMain.Instance.Send(p);
    }

    /// <summary>
    ///  福利 VIP专属购买状态
    /// </summary>
    public void SendGetVIPFirstPacket()
    {
        // Field-less query for the VIP first-purchase state.
        GetVIPFirstPacket p = new GetVIPFirstPacket();
        GameMain.Instance.Send(p);
    }

    /// <summary>
    ///  周年庆红包兑换信息
    /// </summary>
    public void SendGetLuckPackageStatusPacket()
    {
        // Query half of the lucky-package group; the two purchase requests that follow each send
        // an entry id.
        GetLuckPackageStatusPacket p = new GetLuckPackageStatusPacket();
        GameMain.Instance.Send(p);
    }

    /// <summary>
    ///  周年庆红包购买幸运钻石
    /// </summary>
    public void SendGetLuckDiamondPacket(int entryId)
    {
        GetLuckDiamondPacket p = new GetLuckDiamondPacket();
        // entryId selects which lucky-diamond entry to buy.
        p.data.entry_id = entryId;
        GameMain.Instance.Send(p);
    }

    /// <summary>
    ///  周年庆红包购买购买幸运礼包
    /// </summary>
    public void SendGetLuckPackagePacket(int entryId)
    {
        GetLuckPackagePacket p = new GetLuckPackagePacket();
        // Same entry-id shape as the lucky-diamond request, but a different packet type.
        p.data.entry_id = entryId;
        GameMain.Instance.Send(p);
    }

    /// <summary>
    /// 请求周年庆充值魂岛大礼状态
    /// </summary>
    public void SendRechargeGiftMessage()
    {
        // The soul-island and diamond versions of each anniversary request are separate packet
        // types with identical shapes, so picking the wrong method sends the other variant.
        GetRechargeGiftPacket p = new GetRechargeGiftPacket();
        GameMain.Instance.Send(p);
    }

    /// <summary>
    /// 请求周年庆充值钻石大礼状态
    /// </summary>
    public void SendRechargeGiftDiamondMessage()
    {
        // Diamond variant of the recharge-gift state query.
        GetRechargeGiftDiamondPacket p = new GetRechargeGiftDiamondPacket();
        GameMain.Instance.Send(p);
    }

    /// <summary>
    /// 请求周年庆充值魂岛大礼领取奖励
    /// </summary>
    public void SendRechargeGiftItemMessage(int itemId)
    {
        GetRechargeGiftItemPacket p = new GetRechargeGiftItemPacket();
        // itemId is sent as entry_id for the soul-island variant.
        p.data.entry_id = itemId;
        GameMain.Instance.Send(p);
    }

    /// <summary>
    ///  请求周年庆充值钻石大礼领取
    /// </summary>
    public void SendRechargeGiftItemDiamondMessage(int itemId)
    {
        GetRechargeGiftItemDiamondPacket p = new GetRechargeGiftItemDiamondPacket();
        // itemId is sent as entry_id for the diamond variant.
        p.data.entry_id = itemId;
        GameMain.Instance.Send(p);
    }

    /// <summary>
    ///  请求周年庆每日充值魂岛大礼状态
    /// </summary>
    public void SendGetDailyRechargeStatePacket()
    {
        // Daily soul-island state query; SendGetDailyRechargeRewardPacket claims from it.
        GetDailyRechargeStatePacket p = new GetDailyRechargeStatePacket();
        GameMain.Instance.Send(p);
    }

    /// <summary>
    ///  请求周年庆每日充值钻石大礼状态
    /// </summary>
    public void SendGetDailyRechargeStateDiamondPacket()
    {
        // Daily diamond state query; SendGetDailyRechargeRewardDiamondPacket claims from it.
        GetDailyRechargeStateDiamondPacket p = new GetDailyRechargeStateDiamondPacket();
        GameMain.Instance.Send(p);
    }

    /// <summary>
    ///  领取每日充值魂岛奖励
    /// </summary>
    public void SendGetDailyRechargeRewardPacket(int id)
    {
        GetDailyRechargeRewardPacket p = new GetDailyRechargeRewardPacket();
        // The id parameter becomes entry_id.
        p.data.entry_id = id;
        GameMain.Instance.Send(p);
    }
    /// <summary>
    ///  领取每日充值钻石奖励
    /// </summary>
    public void SendGetDailyRechargeRewardDiamondPacket(int id)
    {
        GetDailyRechargeRewardDiamondPacket p = new GetDailyRechargeRewardDiamondPacket();
        // The id parameter becomes entry_id for the diamond variant.
        p.data.entry_id = id;
        GameMain.Instance.Send(p);
    }
    #endregion
    #region ===============================狂欢节-Carnival
    public void SendCarnivalAll(ActCarnivalItemPanel.CarnivalTitleType carnivalTitle)
    {
        // Maps the selected carnival tab to its status query: each listed title type calls exactly
        // one Send_Get_Carnival_*_Packet. CarnivalTitle_NoType and any value not listed send
        // nothing. The final check and all reward requests are not reachable through this switch
        // and must be called directly.
        switch (carnivalTitle)
        {
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_NoType:
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_RoleLevel:
                this.Send_Get_Carnival_Role_Level_Packet();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EctypePass:
                this.Send_Get_Carnival_Ectype_Pass_Packet();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_HardEctypePass:
                this.Send_Get_Carnival_Hard_Ectype_Pass_Packet();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUnlock:
                this.Send_Get_Carnival_Soul_Skill_Packet();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUp:
                this.Send_Get_Carnival_Soul_Skill_UP_Packet();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulQuality:
                this.Send_Get_Carnival_Soul_Quality_Packet();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipQuality:
                this.Send_Get_Carnival_Equip_Quality_Packet();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipStrength:
                this.Send_Get_Carnival_Equip_Strength_Packet();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_GetStrengthMaterial:
                this.Send_Get_Carnival_Strength_Material_Packet();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaAtkNum:
                this.Send_Get_Carnival_Arena_Atk_Num_Packet();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaWinNum:
                this.Send_Get_Carnival_Arena_Win_Num_Packet();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaTopRank:
                this.Send_Get_Carnival_Arena_Top_Rank_Packet();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_TowerWin:
                this.Send_Get_Carnival_Tower_Win_Packet();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_Expedition:
                this.Send_Get_Carnival_Expedition_Packet();
                break;
            case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ForcesWarWin:
                this.Send_Get_Carnival_Forces_War_Win_Packet();
                break;

            default:
                break;
        }
    }

    //角色等级
    public void Send_Get_Carnival_Role_Level_Packet()
    {
        // Each carnival category has a status query and a reward request; the status query has no
        // fields.
        var packet = new Get_Carnival_Role_Level_Packet();
        GameMain.Instance.Send(packet);
    }
    public void Send_Get_Carnival_Role_Level_Reward_Packet(int id)
    {
        var packet = new Get_Carnival_Role_Level_Reward_Packet();
        // Carnival reward requests carry the chosen reward in data.id, whereas the activity and
        // payment claims above use entry_id.
        packet.data.id = id;
        GameMain.Instance.Send(packet);
    }

    //副本通关
    public void Send_Get_Carnival_Ectype_Pass_Packet()
    {
        var packet = new Get_Carnival_Ectype_Pass_Packet();
        GameMain.Instance.Send(packet);
    }
    public void Send_Get_Carnival_Ectype_Pass_Reward_Packet(int id)
    {
        var packet = new Get_Carnival_Ectype_Pass_Reward_Packet();
        // Reward id for the dungeon-clear category.
        packet.data.id = id;
        GameMain.Instance.Send(packet);
    }
    //困难副本通关
    public void Send_Get_Carnival_Hard_Ectype_Pass_Packet()
    {
        var packet = new Get_Carnival_Hard_Ectype_Pass_Packet();
        GameMain.Instance.Send(packet);
    }
    public void Send_Get_Carnival_Hard_Ectype_Reward_Packet(int id)
    {
        // The method name drops the word Pass, but it sends the hard dungeon pass reward packet.
        var packet = new Get_Carnival_Hard_Ectype_Pass_Reward_Packet();
        packet.data.id = id;
        GameMain.Instance.Send(packet);
    }

    //解锁魂力技能
    public void Send_Get_Carnival_Soul_Skill_Packet()
    {
        var packet = new Get_Carnival_Soul_Skill_Packet();
        GameMain.Instance.Send(packet);
    }
    public void Send_Get_Carnival_Soul_Skill_Reward_Packet(int id)
    {
        var packet = new Get_Carnival_Soul_Skill_Reward_Packet();
        // Reward id for the soul-skill unlock category.
        packet.data.id = id;
        GameMain.Instance.Send(packet);
    }

    //魂力技能升级
    public void Send_Get_Carnival_Soul_Skill_UP_Packet()
    {
        var packet = new Get_Carnival_Soul_Skill_UP_Packet();
        GameMain.Instance.Send(packet);
    }
    public void Send_Get_Carnival_Soul_Skill_UP_Reward_Packet(int id)
    {
        var packet = new Get_Carnival_Soul_Skill_UP_Reward_Packet();
        // Reward id for the soul-skill upgrade category.
        packet.data.id = id;
        GameMain.Instance.Send(packet);
    }

    //魂力突破
    public void Send_Get_Carnival_Soul_Quality_Packet()
    {
        var packet = new Get_Carnival_Soul_Quality_Packet();
        GameMain.Instance.Send(packet);
    }
    public void Send_Get_Carnival_Soul_Quality_Reward_Packet(int id)
    {
        var packet = new Get_Carnival_Soul_Quality_Reward_Packet();
        // Reward id for the soul breakthrough category.
        packet.data.id = id;
        GameMain.Instance.Send(packet);
    }

    //装备升级
    public void Send_Get_Carnival_Equip_Quality_Packet()
    {
        var packet = new Get_Carnival_Equip_Quality_Packet();
        GameMain.Instance.Send(packet);
    }
    public void Send_Get_Carnival_Equip_Quality_Reward_Packet(int id)
    {
        var packet = new Get_Carnival_Equip_Quality_Reward_Packet();
        // Reward id for the equipment upgrade category.
        packet.data.id = id;
        GameMain.Instance.Send(packet);
    }

    //装备强化
    public void Send_Get_Carnival_Equip_Strength_Packet()
    {
        var packet = new Get_Carnival_Equip_Strength_Packet();
        GameMain.Instance.Send(packet);
    }
    public void Send_Get_Carnival_Equip_Strength_Reward_Packet(int id)
    {
        var packet = new Get_Carnival_Equip_Strength_Reward_Packet();
        // Reward id for the equipment strengthen category.
        packet.data.id = id;
        GameMain.Instance.Send(packet);
    }

    //强化材料
    public void Send_Get_Carnival_Strength_Material_Packet()
    {
        var packet = new Get_Carnival_Strength_Material_Packet();
        GameMain.Instance.Send(packet);
    }
    public void Send_Get_Carnival_Strength_Material_Reward_Packet(int id)
    {
        var packet = new Get_Carnival_Strength_Material_Reward_Packet();
        // Reward id for the strengthen-material category.
        packet.data.id = id;
        GameMain.Instance.Send(packet);
    }

    //祭坛挑战次数
    public void Send_Get_Carnival_Arena_Atk_Num_Packet()
    {
        var packet = new Get_Carnival_Arena_Atk_Num_Packet();
        GameMain.Instance.Send(packet);
    }
    public void Send_Get_Carnival_Arena_Atk_Num_Reward_Packet(int id)
    {
        var packet = new Get_Carnival_Arena_Atk_Num_Reward_Packet();
        // Reward id for the altar challenge-count category.
        packet.data.id = id;
        GameMain.Instance.Send(packet);
    }
    //祭坛胜利次数
    public void Send_Get_Carnival_Arena_Win_Num_Packet()
    {
        var packet = new Get_Carnival_Arena_Win_Num_Packet();
        GameMain.Instance.Send(packet);
    }
    public void Send_Get_Carnival_Arena_Win_Num_Reward_Packet(int id)
    {
        var packet = new Get_Carnival_Arena_Win_Num_Reward_Packet();
        // Reward id for the altar win-count category.
        packet.data.id = id;
        GameMain.Instance.Send(packet);
    }
    //祭坛排行榜
    public void Send_Get_Carnival_Arena_Top_Rank_Packet()
    {
        var packet = new Get_Carnival_Arena_Top_Rank_Packet();
        GameMain.Instance.Send(packet);
    }
    public void Send_Get_Carnival_Arena_Top_Rank_Reward_Packet(int id)
    {
        var packet = new Get_Carnival_Arena_Top_Rank_Reward_Packet();
        // Reward id for the altar ranking category.
        packet.data.id = id;
        GameMain.Instance.Send(packet);
    }

    //试炼之塔胜利
    public void Send_Get_Carnival_Tower_Win_Packet()
    {
        var packet = new Get_Carnival_Tower_Win_Packet();
        GameMain.Instance.Send(packet);
    }
    public void Send_Get_Carnival_Tower_Win_Reward_Packet(int id)
    {
        var packet = new Get_Carnival_Tower_Win_Reward_Packet();
        // Reward id for the trial tower category.
        packet.data.id = id;
        GameMain.Instance.Send(packet);
    }

    //远征挑战 
    public void Send_Get_Carnival_Expedition_Packet()
    {
        var packet = new Get_Carnival_Expedition_Packet();
        GameMain.Instance.Send(packet);
    }
    public void Send_Get_Carnival_Expedition_Reward_Packet(int id)
    {
        var packet = new Get_Carnival_Expedition_Reward_Packet();
        // Reward id for the expedition category.
        packet.data.id = id;
        GameMain.Instance.Send(packet);
    }

    //势力战斗
    public void Send_Get_Carnival_Forces_War_Win_Packet()
    {
        var packet = new Get_Carnival_Forces_War_Win_Packet();
        GameMain.Instance.Send(packet);
    }
    public void Send_Get_Carnival_Forces_War_Win_Reward_Packet(int id)
    {
        var packet = new Get_Carnival_Forces_War_Win_Reward_Packet();
        // Reward id for the faction battle category.
        packet.data.id = id;
        GameMain.Instance.Send(packet);
    }

    //终极检查
    public void Send_Get_Carnival_Final_packet()
    {
        // This query has no case in SendCarnivalAll, so callers send it themselves.
        var packet = new Get_Carnival_Final_Packet();
        GameMain.Instance.Send(packet);
    }
    public void Send_Get_Carnival_Final_Reward_packet(int id)
    {
        var packet = new Get_Carnival_Final_Reward_Packet();
        // Reward id for the final check, sent in data.id like the other carnival rewards.
        packet.data.id = id;
        GameMain.Instance.Send(packet);
    }
    #endregion

    #region   双旦
    //请求双旦信息
    public void Send_Get_Two_Diaoluo_Packet()
    {
        // Field-less query for the holiday event data.
        var packet = new GetTwoDiaoluoPacket();
        GameMain.Instance.Send(packet);
    }
    #endregion
    #region ==================王BOSS活动协议

    /// <summary>
    /// 请求进入主界面消息
    /// </summary>
    public void SendMessageGetBossMain(BossMainType type)
    {
        BossGetBossMainPacket packet = new BossGetBossMainPacket();
        // The enum is sent as its underlying int, so renumbering BossMainType members changes what
        // goes on the wire.
        packet.data.type = (int)type;
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 战斗对战PK信息
    /// </summary>
    public void SendPKMessage()
    {
        // Sends only while the boss activity is in BossBattle or BossPrepare; in any other state
        // the call does nothing and gives the player no feedback.
        if (Singleton<ActivityModel>.Instance.curType == ActivityModel.BossActivityType.BossBattle ||
            Singleton<ActivityModel>.Instance.curType == ActivityModel.BossActivityType.BossPrepare)
        {
            BossPeekPacket packet = new BossPeekPacket();
            // The peek type comes from the DataPool singleton's army manager, cast to int.
            packet.data.type = (int)Singleton<DataPool>.Instance.armyMgr.myPeekType;
            PersistentModel persistentData = DataPool.shareFightData.persistentData;
            // Formation matrix and selected mothership are read from the static shared fight data,
            // so they must already be set before this call, or the packet carries whatever values
            // are there.
            packet.data.matrix = persistentData.matrix;
            packet.data.rsId = persistentData.modelData._curSelectMotherShip;
            GameMain.Instance.Send(packet);
        }
    }

    /// <summary>
    /// 结束本轮偷窥
    /// </summary>
    public void SendPeekFinish()
    {
        // Sent unconditionally, unlike the peek request, which is gated on the activity state.
        BossPeekFinishPacket packet = new BossPeekFinishPacket();
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 请求加速复活CD
    /// </summary>
    public void SendAccelerationReviveCd()
    {
        // Only sent during BossBattle; during BossPrepare or any other state the call is silently
        // ignored.
        if (Singleton<ActivityModel>.Instance.curType == ActivityModel.BossActivityType.BossBattle)
        {
            BossAccelerationReviveCdPacket packet = new BossAccelerationReviveCdPacket();
            GameMain.Instance.Send(packet);
        }
    }

    /// <summary>
    /// 请求立即复活
    /// </summary>
    public void SendClearReviveCdMessage()
    {
        // Same BossBattle-only gate as the revive speed-up request.
        if (Singleton<ActivityModel>.Instance.curType == ActivityModel.BossActivityType.BossBattle)
        {
            BossClearReviveCdPacket packet = new BossClearReviveCdPacket();
            GameMain.Instance.Send(packet);
        }
    }

    /// <summary>
    /// 活动退出返回主城退出当前活动
    /// </summary>
    public void SendBossExitMessage()
    {
        // Sent regardless of activity state.
        BossExitPacket packet = new BossExitPacket();
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 请求领取战斗奖励
    /// </summary>
    public void SendLuckyDrawMessage()
    {
        // BossPickPrizePacket is a different request from the prize-pool collection sent by
        // SendBossPickPrizeReceive.
        BossPickPrizePacket packet = new BossPickPrizePacket();
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 请求鼓舞
    /// </summary>
    public void SendInspirePacket()
    {
        // Sent unconditionally; no activity-state check is done here.
        BossInspirePacket packet = new BossInspirePacket();
        GameMain.Instance.Send(packet);

    }

    /// <summary>
    /// 查询活动最新状态 和倒计时时间
    /// </summary>
    public void SendBossStateAndTime()
    {
        // Field-less query for the current state and countdown.
        BossStateAndTime packet = new BossStateAndTime();
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 查询活动统计数据
    /// </summary>
    public void SendRetentionInfo()
    {
        // Field-less query for the event statistics.
        BossRetentionInfo packet = new BossRetentionInfo();
        GameMain.Instance.Send(packet);
    }


    /// <summary>
    /// 奖池收取奖励
    /// </summary>
    public void SendBossPickPrizeReceive()
    {
        // Field-less request to collect from the prize pool.
        BossPickPrizeReceive packet = new BossPickPrizeReceive();
        GameMain.Instance.Send(packet);
    }
    #endregion


    #region ==================公会系统


    /// <summary>
    /// 请求帮会列表
    /// </summary>
    public void SendMessageGetGuildList(int page)
    {
        GuildListPacket packet = new GuildListPacket();
        // The page number is passed through without bounds checking.
        packet.data.page = page;
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 请求帮会基本信息
    /// </summary>
    public void SendMessageGetGuildInfo()
    {
        // Field-less query for the player's guild info.
        GuildInfoPacket packet = new GuildInfoPacket();
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 请求消息列表
    /// </summary>
    public void SendMessageGetMessageList()
    {
        // Field-less query for the guild message list.
        GuildMessagePacket packet = new GuildMessagePacket();
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 重置联盟印记
    /// </summary>
    public void SendResetUnionEmblem()
    {
        // Field-less request; no new emblem id is sent.
        ResetUnionEmblemPacket packet = new ResetUnionEmblemPacket();
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 创建帮会
    /// </summary>
    /// <param name="guildName"></param>
    public void SendCreateGuildMessage(string guildName, int emblemId)
    {
        GuildCreatePacket packet = new GuildCreatePacket();
        // Name and emblem id are sent as given; no length or emptiness check is done here.
        packet.data.name = guildName;
        packet.data.emblem_id = emblemId;
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 请求帮会成员列表
    /// </summary>
    public void SendMessageGetMemberList()
    {
        GuildMemberListPacket packet = new GuildMemberListPacket();
        // Field-less query for the member list.
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 帮会捐献
    /// </summary>
    /// <param name="type">捐献类型</param>
    public void SendMemberDonateMessage(int type)
    {
        GuildMemberDonatePacket packet = new GuildMemberDonatePacket();
        // The donation type is sent unchecked.
        packet.data.type = type;
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 修改帮会名称
    /// </summary>
    /// <param name="newName"></param>
    public void SendChangeGuildNameMessage(string newName)
    {
        GuildChangeNamePacket packet = new GuildChangeNamePacket();
        // The new name is sent without any client-side check.
        packet.data.name = newName;
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 请求修改加入条件
    /// </summary>
    /// <param name="limitLevel">等级限制</param>
    public void SendChangeJoinRulePacket(int limitLevel)
    {
        // The lower bound comes from the value of config constant entry 25 and the upper bound is
        // fixed at 100, both inclusive; e.g. if that value is 10, levels 10 and 100 are sent while
        // 9 or 101 show tip 2072 instead.
        CfgConstVo vo = StaticDataPool.configConstPool.GetCfgConstVo(25);
        if (limitLevel >= vo.value && limitLevel <= 100)
        {
            GuildChangeJoinRulePacket packet = new GuildChangeJoinRulePacket();
            packet.data.level = limitLevel;
            GameMain.Instance.Send(packet);
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2072));
        }
    }

    /// <summary>
    /// 请求修改公告
    /// </summary>
    /// <param name="newNotice">新公告</param>
    public void SendChangeNoticeMessage(string newNotice)
    {
        GuildChangeNoticePacket packet = new GuildChangeNoticePacket();
        // The notice text is sent as given, with no length check.
        packet.data.notice = newNotice;
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 解散帮会
    /// </summary>
    /// <param name="memberNum">帮会成员数</param>
    public void SendDismisseMessage(int memberNum)
    {
        // Only a member whose union_job is 1 can dismiss; any other job makes the call do nothing,
        // with no tip.
        if (Singleton<DataPool>.Instance.roleInfo.union_job == 1)
        {
            // A guild with more than one member cannot be dismissed: memberNum 2 or more shows tip
            // 2073, while 1 or less sends the request; the count is whatever the caller passes.
            if (memberNum > 1)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2073));
            }
            else
            {
                GuildDismissPacket packet = new GuildDismissPacket();
                GameMain.Instance.Send(packet);
            }
        }
    }

    /// <summary>
    /// 申请退出帮会
    /// </summary>
    public void SendExitMessage()
    {
        // Only members with union_job above 1 may leave; a job-1 member gets no request and no
        // tip, and removes the guild through SendDismisseMessage instead.
        if (Singleton<DataPool>.Instance.roleInfo.union_job > 1)
        {
            GuildExitPacket packet = new GuildExitPacket();
            GameMain.Instance.Send(packet);
        }
    }

    /// <summary>
    /// 请求或取消申请加入工会
    /// </summary>
    /// <param name="unionId"></param>
    public void SendApplyMessage(long unionId, bool apply, long messageId = 0)
    {
        GuildApplyPacket packet = new GuildApplyPacket();
        packet.data.union_id = unionId;
        // The bool is encoded as 1 for apply and 0 for cancel.
        packet.data.is_apply = apply ? 1 : 0;
        // message_id is set only for a nonzero id, so the default 0 leaves the field at the
        // packet's default.
        if (messageId != 0) packet.data.message_id = messageId;
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 处理/ 回应申请加入工会
    /// </summary>
    /// <param name="messageId"></param>
    /// <param name="isAgree"></param>
    public void SendHandApplyMessage(long messageId, bool isAgree)
    {
        GuildHandleApplyPacket packet = new GuildHandleApplyPacket();
        // The flag is encoded as 1 for agree and 0 for refuse, keyed to the applicant's message
        // id.
        packet.data.message_id = messageId;
        packet.data.is_agree = isAgree ? 1 : 0;
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 请求编辑成员职位
    /// </summary>
    /// <param name="memberId">角色id</param>
    /// <param name="type">是否提升降低管理</param>
    public void sendChangeMemberJobMessage(long memberId, int type)
    {
        GuildOperateMemberJobPacket packet = new GuildOperateMemberJobPacket();
        // The operate code is sent unchanged; this method does not check the sender's own job.
        packet.data.id = memberId;
        packet.data.operate = type;
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 搜索工会
    /// </summary>
    /// <param name="guildName">帮会名称或Id</param>
    public void SendSearchGuildMessage(string guildName)
    {
        // An empty string sends nothing, but a whitespace-only name such as " " is still sent,
        // since no trimming is done.
        if (guildName != "")
        {
            GuildSearchPacket packet = new GuildSearchPacket();
            packet.data.name_or_id = guildName;
            GameMain.Instance.Send(packet);
        }
    }

    /// <summary>
    /// 请求获取随机列表
    /// </summary>
    public void SendMessageGetRandomGuildList()
    {
        // Field-less query for a random guild list.
        GuildRandomListPacket packet = new GuildRandomListPacket();
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 发出邀请
    /// </summary>
    public void SendInviteMessage(string name)
    {
        // Only members with union_job 2 or lower may invite; higher jobs are silently ignored.
        if (Singleton<DataPool>.Instance.roleInfo.union_job <= 2)
        {
            // An empty name sends nothing; the value may be a name or an id, as the field
            // name_or_id shows.
            if (name != "")
            {
                GuildInvitePacket packet = new GuildInvitePacket();
                packet.data.name_or_id = name;
                GameMain.Instance.Send(packet);
            }
        }
    }

    /// <summary>
    /// 工会排行
    /// </summary>
    public void SendGetGuildLevelRankPacket()
    {
        // Field-less query for the guild level ranking.
        GetGuildLevelRankPacket p = new GetGuildLevelRankPacket();
        GameMain.Instance.Send(p);
    }

    /// <summary>
    /// 工会领取晶石
    /// </summary>
    public void SendGetGuildRankCrystalPacket()
    {
        // Field-less claim for guild rank crystals.
        GetGuildRankCrystalPacket p = new GetGuildRankCrystalPacket();
        GameMain.Instance.Send(p);
    }
    #endregion
    #region 守护他协议
    public void SendGetDefenceSoulMessage(long guildId = -1)
    {
        GuildGetDefenceSoulRequestPacket packet = new GuildGetDefenceSoulRequestPacket();
        // guild_id is set only for a positive id, so the default -1, or 0, sends the request with
        // that field left at its default.
        if (guildId > 0)
        {
            packet.data.guild_id = guildId;
        }
        GameMain.Instance.Send(packet);
    }
    public void SendAddDefenceSoulMessage(long id)
    {
        GuildAddDefenceSoulRequestPacket packet = new GuildAddDefenceSoulRequestPacket();
        // The id is written to the pid field.
        packet.data.pid = id;
        GameMain.Instance.Send(packet);
    }

    public void SendRemoveDefenceSoulMessage(long id)
    {
        GuildRemoveDefenceSoulRequestPacket packet = new GuildRemoveDefenceSoulRequestPacket();
        // Same pid-based shape as the add request, but a different packet type.
        packet.data.pid = id;
        GameMain.Instance.Send(packet);
    }

    public void SendGetDefenceRewardMessage(long id)
    {
        GuildGetDefenceRewardRequestPacket packet = new GuildGetDefenceRewardRequestPacket();
        // The id is written to pid, like the add and remove requests.
        packet.data.pid = id;
        GameMain.Instance.Send(packet);
    }
    #endregion

    #region 联盟战

    public void SendGetResWarMainInfoMessage()
    {
        //CS のG21 请求联盟战主界面数据
        GuildGetResWarMainPanelPacket packet = new GuildGetResWarMainPanelPacket();
        // Field-less query for the guild war main panel data.
        GameMain.Instance.Send(packet);
    }

    //CS のG22 请求进入联盟战准备状态
    public void SendReadyBattleMessage(long warId)
    {
        GuildReadyBattleRequestPacket packet = new GuildReadyBattleRequestPacket();
        // war_id picks the war to enter the ready state for.
        packet.data.war_id = warId;
        GameMain.Instance.Send(packet);
    }

    //CS のG23 请求正式参加联盟战
    public void SendJoinBattleMessage(long war_id)
    {
        GuildJoinBattleRequestPacket packet = new GuildJoinBattleRequestPacket();
        // war_id picks the war to formally join.
        packet.data.war_id = war_id;
        GameMain.Instance.Send(packet);
    }

    //CS のG24 请求参加联盟战
    public void SendJoinReadyBattleMessage(long war_id, List<PkData> soulList)
    {
        GuildJoinReadyWarRequestPacket packet = new GuildJoinReadyWarRequestPacket();
        packet.data.war_id = war_id;
        // A null or empty list still sends the request, just with no attack soul ids.
        if (soulList != null && soulList.Count > 0)
        {
            foreach (var item in soulList)
            {
                // Entries whose dbID is -1 are skipped; e.g. dbIDs 5, -1, 8 send 5 and 8. The
                // packet's attack_soul_ids list must already exist, since Add is called on it
                // directly.
                if (item.dbID != -1) packet.data.attack_soul_ids.Add(item.dbID);
            }
        }

        GameMain.Instance.Send(packet);
    }

    //CS のG25 请求离开联盟战
    public void SendLeaveBattleMessage()
    {
        // Field-less request to leave the war.
        GuildLeaveBattleRequestPacket packet = new GuildLeaveBattleRequestPacket();
        GameMain.Instance.Send(packet);
    }

    //CS のG26 准备开始联盟战
    public void SendReadyStartWarMessage()
    {
        // Field-less request to start the war.
        GuildReadyStartWarRequestPacket packet = new GuildReadyStartWarRequestPacket();
        GameMain.Instance.Send(packet);
    }
    //CS のG27 客户端场景准备完成
    public void SendWarReadyMessage()
    {
        // Field-less signal that the client scene has finished loading.
        GuildClientLoadedRequestPacket packet = new GuildClientLoadedRequestPacket();
        GameMain.Instance.Send(packet);
    }

    #endregion
}
}
