/*
 * Turns an outgoing client packet object into protobuf bytes for a given numeric packet type.
 * Callers reach ClientPacketMgr through getInstance, which creates one shared instance the first
 * time it is asked for. Its only working method is ConvertClsToArr. That method takes a BasePacket
 * and a packet type and picks the case for that type. It casts the packet to the concrete class
 * that case expects and writes that object's data field with protobuf-net's Serializer.Serialize,
 * using the message type named in the case. The caller gets a new MemoryStream holding the bytes,
 * so the packet type and the packet object must match before the call.
 */
using System.IO;
using ProtoBuf;
using com.torlebex.xxjn.proto;
using UnityEngine;

/// <summary>
/// Keeps no per-conversion state besides the shared instance. Every call to ConvertClsToArr builds
/// its own stream, so one conversion never sees bytes from another.
/// </summary>
public class ClientPacketMgr
{
    /// <summary>
    /// Starts as null and is set on the first getInstance call. Nothing in this class clears it, so
    /// every later call returns that same object.
    /// </summary>
    private static ClientPacketMgr _instance;

    /// <summary>
    /// The constructor is public, so other code can still create separate managers with new.
    /// getInstance only makes callers that go through it share one object.
    /// </summary>
    public ClientPacketMgr()
    {
    }

    /// <summary>
    /// Lazy accessor. The first call finds _instance null, builds the manager and stores it. Each
    /// later call skips the creation and returns the stored object.
    /// </summary>
    public static ClientPacketMgr getInstance()
    {
        // The null test is what makes creation lazy: no manager exists until something first asks
        // for one.
        if (_instance == null) _instance = new ClientPacketMgr();
        return _instance;
    }

    /// <summary>
    /// Maps pktType to one concrete packet class and one protobuf message type. testData must be an
    /// instance of the class that the matching case casts to. Otherwise the as-cast gives null and
    /// reading data throws NullReferenceException, except in the two boss cases guarded by is. A
    /// pktType with no case, and the CPktType_Equip case, leave the stream empty. Example:
    /// CPktType_Login with a LoginMsg writes its LoginRequest data and returns a stream holding
    /// only those bytes.
    /// </summary>
    public MemoryStream ConvertClsToArr(BasePacket testData, int pktType)
    {
        // A fresh stream on every call, so the caller owns it and may dispose of it. Serialize
        // starts writing at position zero and leaves Position at the end of what it wrote.
        MemoryStream stream = new MemoryStream();
        //通过type值，判断要进行二进制转换的类对象
        switch (pktType)
        {
            // Case labels must be compile-time constants, so every PktTypeDefine member used here
            // is a constant. No two labels may have the same value, or the switch does not
            // compile. testData is typed as BasePacket, so any subclass name compiles in an
            // as-cast. A wrong class is only caught at run time, when the cast yields null.
            case PktTypeDefine.CPktType_Dial:
                // The pattern for each case: cast with as, read data, serialize with an explicit
                // type argument, then break. C# forbids falling through into the next case, so the
                // break cannot be dropped. The type argument picks the protobuf contract. The
                // bytes hold field numbers and values, not the message name, so only pktType tells
                // one layout from another.
                Serializer.Serialize<DialRequest>(stream, (testData as DialPacket).data);
                break;
            case PktTypeDefine.CPktType_GetDial:
                Serializer.Serialize<GetDialRequest>(stream, (testData as GetDialPacket).data);
                break;
            case PktTypeDefine.CPktType_OnlineGift:
                Serializer.Serialize<RecOnlineGiftRequest>(stream, (testData as OnlineGiftPacket).data);
                break;
            case PktTypeDefine.CPktType_IosRecharge:
                // The cast target here is IosRecharge, which has no Packet suffix. Class names in
                // this switch follow no single pattern, so when adding or editing a case, check
                // the cast target against the real class rather than inferring it from the
                // constant's name.
                Serializer.Serialize<IosRechargeRequest>(stream, (testData as IosRecharge).data);
                break;
            case PktTypeDefine.CPktType_CCGetAllActState:
                // GetAllActStatePacket carries a GetAllActStateRequest. This case is separate from
                // the payment and recharge activity-state cases below, each of which has its own
                // message type.
                Serializer.Serialize<GetAllActStateRequest>(stream, (testData as GetAllActStatePacket).data);
                break;
            case PktTypeDefine.CPktType_Time_Exchange:
                // The time-exchange and time-buy cases come in list and item pairs. Each of the
                // four has its own class and its own message type, so no layout is shared among
                // them.
                Serializer.Serialize<GetTimeExchangeRequest>(stream, (testData as GetTimeExchangePacket).data);
                break;
            case PktTypeDefine.CPktType_Item_Time_Exchange:
                Serializer.Serialize<TimeExchangeItemRequest>(stream, (testData as GetTimeExchangeItemPacket).data);
                break;
            case PktTypeDefine.CPktType_Time_Buy:
                Serializer.Serialize<GetTimeBuyRequest>(stream, (testData as GetTimeBuyPacket).data);
                break;
            case PktTypeDefine.CPktType_Item_Time_Buy:
                Serializer.Serialize<TimeBuyItemRequest>(stream, (testData as GetTimeBuyItemPacket).data);
                break;
            case PktTypeDefine.CPktType_Recharge_Gift:
                Serializer.Serialize<GetRechargeGiftRequest>(stream, (testData as GetRechargeGiftPacket).data);
                break;
            // The plain and _Diamond recharge-gift cases both write a GetRechargeGiftRequest,
            // taken from different packet classes. Their bytes have the same layout, and only the
            // pktType value tells them apart.
            case PktTypeDefine.CPktType_Recharge_Gift_Diamond:
                Serializer.Serialize<GetRechargeGiftRequest>(stream, (testData as GetRechargeGiftDiamondPacket).data);
                break;
            case PktTypeDefine.CPktType_Item_Recharge_Gift:
                Serializer.Serialize<RechargeGiftItemRequest>(stream, (testData as GetRechargeGiftItemPacket).data);
                break;
            // This is the same pairing as the two gift-list cases above: one
            // RechargeGiftItemRequest layout is written for both GetRechargeGiftItemPacket and its
            // Diamond counterpart.
            case PktTypeDefine.CPktType_Item_Recharge_Gift_Diamond:
                Serializer.Serialize<RechargeGiftItemRequest>(stream, (testData as GetRechargeGiftItemDiamondPacket).data);
                break;
            // The expense-gift list and item cases use Cost-named messages, GetCostGiftRequest and
            // CostGiftItemRequest. The constants and classes say Expense, so a search by one word
            // misses the other.
            case PktTypeDefine.CPktType_List_Expense_Gift:
                Serializer.Serialize<GetCostGiftRequest>(stream, (testData as GetExpenseGiftPacket).data);
                break;
            case PktTypeDefine.CPktType_Expense_Gift:
                Serializer.Serialize<CostGiftItemRequest>(stream, (testData as GetExpenseGiftItemPacket).data);
                break;
            // GetActBuildPacket carries a GetActBuildRequest. It is a single case with no claim
            // counterpart anywhere in this switch.
            case PktTypeDefine.CPktType_Act_Build:
                Serializer.Serialize<GetActBuildRequest>(stream, (testData as GetActBuildPacket).data);
                break;
            // GetAllPaymentActStatePacket supplies a GetPaymentActStateRequest. The message name
            // drops the All that the constant and class both carry.
            case PktTypeDefine.CPktType_CCGetAllPaymentActState:
                Serializer.Serialize<GetPaymentActStateRequest>(stream, (testData as GetAllPaymentActStatePacket).data);
                break;          
            // GetDailyRechargeGiftPacket writes GetDailyRechargeGiftRequest. This differs from the
            // DailyRechargeGiftRequest cases further down, which use other classes and constants.
            case PktTypeDefine.CPktType_Payment_Daily:
                Serializer.Serialize<GetDailyRechargeGiftRequest>(stream, (testData as GetDailyRechargeGiftPacket).data);
                break;
            // The constant, the class and the message each name this first-recharge entry
            // differently: Pay_Firstpay, GetActPaymentFirstRechargeGiftPacket and
            // FirstRechargeGiftRequest.
            case PktTypeDefine.CPktType_Pay_Firstpay:
                Serializer.Serialize<FirstRechargeGiftRequest>(stream, (testData as GetActPaymentFirstRechargeGiftPacket).data);
                break;
            case PktTypeDefine.CPktType_Pay_Over_Receive:    // 领取领取多倍充值奖励状态
                // The over-recharge status and claim cases use Overflow-named messages,
                // GetOverflowGiftStatusRequest and OverflowGiftRequest. The constants and classes
                // use Over instead.
                Serializer.Serialize<GetOverflowGiftStatusRequest>(stream, (testData as GetActPaymentGetOverRechargeGiftPacket).data);
                break;
            case PktTypeDefine.CPktType_Pay_Over_Recharge:    //领取多倍充值奖励
                Serializer.Serialize<OverflowGiftRequest>(stream, (testData as GetActPaymentOverRechargeGiftPacket).data);
                break;
            // GetAllChargeActivityPacket carries a GetRechargeActStateRequest. The cast target and
            // the message share no common stem, so the pairing is defined only here.
            case PktTypeDefine.CPktType_CCGetAllRechargeActState:
                Serializer.Serialize<GetRechargeActStateRequest>(stream, (testData as GetAllChargeActivityPacket).data);
                break;
            case PktTypeDefine.CPktType_Get_WeekMonthCard_Data://周月卡信息
                // The two week/month card cases cast to GetWeekMonthCardState and
                // GetWeekMonthCardReward, both without a Packet suffix. Each carries its own
                // message type.
                Serializer.Serialize<GetWeekMonthStatusRequest>(stream, (testData as GetWeekMonthCardState).data);
                break;
            case PktTypeDefine.CPktType_Get_WeekMonthCard_Reward://领取每日周月卡
                Serializer.Serialize<WeekMonthRequest>(stream, (testData as GetWeekMonthCardReward).data);                
                break;
            case PktTypeDefine.CPktType_Get_Vip_Recharge_Gift_States:  //获取vip礼包状态信息
                // The VIP gift status case and the claim case below each have their own message
                // type, so the query and the claim share no layout.
                Serializer.Serialize<GetVIPRechargeGiftStatusRequest>(stream, (testData as GetVIPRechargeGiftStatesPacket).data);
                break;
            case PktTypeDefine.CPktType_Get_Vip_Recharge_Gift:   //领取vip每日奖励
                Serializer.Serialize<VipRechargeGiftRequest>(stream, (testData as GetVipRechargeGiftPacket).data);
                break;
            case PktTypeDefine.CPktType_Get_GrowUp_Fund_States: //获取成长基金状态信息
                // The growth-fund status and claim cases here are separate from the BuyGrowFund,
                // RecGrowFund and RecGrowFundLevel cases further down. Those use other classes and
                // message types.
                Serializer.Serialize<GetGrowUpFundStatusRequest>(stream, (testData as GetGrowUpFundStatesPacket).data);
                break;
            case PktTypeDefine.CPktType_Get_GrowUp_Fund: //领取成长基金奖励
                Serializer.Serialize<GrowUpFundRequest>(stream, (testData as GetGrowUpFundPacket).data);
                break;
            case PktTypeDefine.CPktType_Get_Lucky_Package_States:  //根据充值金额获取幸运红包信息
                // The three lucky-package cases each cast to their own class. Unlike the _Diamond
                // pairs elsewhere in this switch, the diamond case here writes a different message
                // type from the package case.
                Serializer.Serialize<GetLuckPackageStatusRequest>(stream, (testData as GetLuckPackageStatusPacket).data);                
                break;
            case PktTypeDefine.CPktType_Get_Lucky_Diamond:  //获取钻石幸运红包 
                Serializer.Serialize<LuckDiamondRequest>(stream, (testData as GetLuckDiamondPacket).data);                
                break;
            case PktTypeDefine.CPktType_Get_Lucky_Package: //获取现金幸运红包 
                Serializer.Serialize<LuckPackageRequest>(stream, (testData as GetLuckPackagePacket).data);
                break;
            case PktTypeDefine.CPktType_Get_Daily_Recharge_State: //获取每日豪礼状态
                // Both daily-recharge state cases write a GetDailyTotalRechargeGiftResponse. This
                // one takes it from GetDailyRechargeStatePacket, and the next from
                // GetDailyRechargeStateDiamondPacket, so the two share one layout.
                Serializer.Serialize<GetDailyTotalRechargeGiftResponse>(stream, (testData as GetDailyRechargeStatePacket).data);
                break;
            case PktTypeDefine.CPktType_Get_Daily_Recharge_State_Diamond: //获取每日豪礼状态
                Serializer.Serialize<GetDailyTotalRechargeGiftResponse>(stream, (testData as GetDailyRechargeStateDiamondPacket).data);
                break;
            case PktTypeDefine.CPktType_Get_LongCard_Reward:
                // lifeLongRequest is used with its lowercase name exactly as declared. The packet
                // class GetLongCardReward also lacks a Packet suffix.
                Serializer.Serialize<lifeLongRequest>(stream, (testData as GetLongCardReward).data);
                break;
            case PktTypeDefine.CPktType_Get_Daily_Recharge_Reward: //获取每日豪礼
                // Both daily-recharge reward cases share DailyRechargeGiftRequest. As with the
                // state pair above, one byte layout goes out under two packet types.
                Serializer.Serialize<DailyRechargeGiftRequest>(stream, (testData as GetDailyRechargeRewardPacket).data);
                break;
            case PktTypeDefine.CPktType_Get_Daily_Recharge_Reward_Diamond: //获取每日豪礼
                Serializer.Serialize<DailyRechargeGiftRequest>(stream, (testData as GetDailyRechargeRewardDiamondPacket).data);
                break;
            case PktTypeDefine.CPktType_CCGetLevelReward:   //获取等级达到奖励状态
                // From here through the final-boss cases, each topic comes as two neighbouring
                // cases. One casts to a class ending in _Packet and the other to its
                // _Reward_Packet counterpart, and each writes its own Carnival message type. Note
                // the constants: CCGetLevelReward maps to the status half and
                // CCGetLevelRewardRequest to the reward half.
                Serializer.Serialize<CarnivalRoleLevelRequest>(stream, (testData as Get_Carnival_Role_Level_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetLevelRewardRequest: //领取等级达到奖励
                Serializer.Serialize<CarnivalRoleLevelRewardRequest>(stream, (testData as Get_Carnival_Role_Level_Reward_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetEctype: //普通关卡状态
                // The normal-stage and hard-stage pairs use separate message families,
                // CarnivalEctypePass and CarnivalHardEctypePass. The two difficulty levels never
                // share a layout.
                Serializer.Serialize<CarnivalEctypePassRequest>(stream, (testData as Get_Carnival_Ectype_Pass_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetEctypeReward: //领取普通关卡奖励
                Serializer.Serialize<CarnivalEctypePassRewardRequest>(stream, (testData as Get_Carnival_Ectype_Pass_Reward_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetHardEctype: //困难关卡状态
                Serializer.Serialize<CarnivalHardEctypePassRequest>(stream, (testData as Get_Carnival_Hard_Ectype_Pass_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetHardEctypeReward: //领取困难关卡奖励
                Serializer.Serialize<CarnivalHardEctypePassRewardRequest>(stream, (testData as Get_Carnival_Hard_Ectype_Pass_Reward_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetSkillOpen: //魂技解锁状态
                // The constants CCGetSkillOpen, CCGetSkillLevel and CCGetEditQuality map to
                // classes named Soul_Skill, Soul_Skill_UP and Soul_Quality. The constant names are
                // no guide to the class or message names.
                Serializer.Serialize<CarnivalSoulSkillUnlockRequest>(stream, (testData as Get_Carnival_Soul_Skill_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetSkillOpenReward: //领取魂技解锁奖励
                Serializer.Serialize<CarnivalSoulSkillUnlockRewardRequest>(stream, (testData as Get_Carnival_Soul_Skill_Reward_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetSkillLevel: //魂技等级状态
                Serializer.Serialize<CarnivalSoulSkillUpRequest>(stream, (testData as Get_Carnival_Soul_Skill_UP_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetSkillLevelReward://领取魂技升级奖励
                // The reward message here is CarnivalSoulSkillUpRequestRewardRequest, with Request
                // twice in its name. It is used exactly as declared.
                Serializer.Serialize<CarnivalSoulSkillUpRequestRewardRequest>(stream, (testData as Get_Carnival_Soul_Skill_UP_Reward_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetEditQuality: //魂技品质奖励状态
                Serializer.Serialize<CarnivalSoulQualityRequest>(stream, (testData as Get_Carnival_Soul_Quality_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetEditQualityReward://领取魂技品质奖励
                Serializer.Serialize<CarnivalSoulQualityRewardRequest>(stream, (testData as Get_Carnival_Soul_Quality_Reward_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetEquipQuality: //装备品质奖励状态
                // The equip-quality and equip-strength pairs follow the same pattern: a status
                // class and a reward class, each with its own Carnival message type.
                Serializer.Serialize<CarnivalEquipQualityRequest>(stream, (testData as Get_Carnival_Equip_Quality_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetEquipQualityReward: //领取装备品质奖励
                Serializer.Serialize<CarnivalEquipQualityRewardRequest>(stream, (testData as Get_Carnival_Equip_Quality_Reward_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetEquipStrength: //装备强化奖励状态
                Serializer.Serialize<CarnivalEquipStrengthRequest>(stream, (testData as Get_Carnival_Equip_Strength_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetEquipStrengthReward: //领取装备强化奖励
                Serializer.Serialize<CarnivalEquipStrengthRewardRequest>(stream, (testData as Get_Carnival_Equip_Strength_Reward_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetMaterial: //材料强化奖励状态
                // CCGetMaterial maps to Strength_Material classes and CarnivalGetStrengthMaterial
                // messages. The Strength part appears only in the class and message names.
                Serializer.Serialize<CarnivalGetStrengthMaterialRequest>(stream, (testData as Get_Carnival_Strength_Material_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetMaterialReward: //领取材料强化奖励
                Serializer.Serialize<CarnivalGetStrengthMaterialRewardRequest>(stream, (testData as Get_Carnival_Strength_Material_Reward_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetArenaAtkNum: //竞技场挑战奖励状态
                // Three arena pairs follow, for attack count, win count and top rank. They are
                // separate from the GetActArena case and from the arena main-panel group further
                // down.
                Serializer.Serialize<CarnivalArenaAtkNumRequest>(stream, (testData as Get_Carnival_Arena_Atk_Num_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetArenaAtkNumReward: //领取竞技场挑战奖励
                Serializer.Serialize<CarnivalArenaAtkNumRewardRequest>(stream, (testData as Get_Carnival_Arena_Atk_Num_Reward_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetArenaWinNum: //竞技场战斗胜利奖励状态
                Serializer.Serialize<CarnivalArenaWinNumRequest>(stream, (testData as Get_Carnival_Arena_Win_Num_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetArenaWinNumReward://领取竞技场战斗胜利奖励
                Serializer.Serialize<CarnivalArenaWinNumRewardRequest>(stream, (testData as Get_Carnival_Arena_Win_Num_Reward_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetArenaRank: //竞技场排行榜奖励状态
                Serializer.Serialize<CarnivalArenaTopRankRequest>(stream, (testData as Get_Carnival_Arena_Top_Rank_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetArenaRankReward: //领取竞技场排行榜奖励
                Serializer.Serialize<CarnivalArenaTopRankRewardRequest>(stream, (testData as Get_Carnival_Arena_Top_Rank_Reward_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetTower: //封神塔战斗胜利奖励
                // The tower, expedition, forces-war and final pairs close the carnival run. Each
                // reward case differs from its status case only by the Reward part of the class
                // and message names.
                Serializer.Serialize<CarnivalTowerWinRequest>(stream, (testData as Get_Carnival_Tower_Win_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetTowerReward: //领取封神塔战斗胜利奖励
                Serializer.Serialize<CarnivalTowerWinRewardRequest>(stream, (testData as Get_Carnival_Tower_Win_Reward_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetExpedition: //远征战斗胜利奖励
                Serializer.Serialize<CarnivalExpeditionRequest>(stream, (testData as Get_Carnival_Expedition_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetExpeditionReward: //领取远征战斗胜利奖励
                Serializer.Serialize<CarnivalExpeditionRewardRequest>(stream, (testData as Get_Carnival_Expedition_Reward_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetForcesWar: //军团战斗胜利奖励
                Serializer.Serialize<CarnivalForcesWarWinRequest>(stream, (testData as Get_Carnival_Forces_War_Win_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetForcesWarReward: // 领取军团战斗胜利奖励
                Serializer.Serialize<CarnivalForcesWarWinRewardRequest>(stream, (testData as Get_Carnival_Forces_War_Win_Reward_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetFinal: //个人终极boss奖励
                Serializer.Serialize<CarnivalFinalRequest>(stream, (testData as Get_Carnival_Final_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetFinalReward://领取个人终极boss奖励
                Serializer.Serialize<CarnivalFinalRewardRequest>(stream, (testData as Get_Carnival_Final_Reward_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetFuLiState://返利领取状态
                // Get_FuLi_Act_State_Packet writes GetFuLiActStateRequest. It has no reward
                // counterpart in this switch.
                Serializer.Serialize<GetFuLiActStateRequest>(stream, (testData as Get_FuLi_Act_State_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetLevelRewardDetail://达到等级领取奖励状态
                // This level-reward detail case and the claim case below are separate from the
                // carnival role-level pair above, despite the similar constant names. They use
                // GetLevelRewardRequest and LevelRewardRequest.
                Serializer.Serialize<GetLevelRewardRequest>(stream, (testData as Get_Level_Reward_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetLevelRewardReward://领取达到等级奖励
                Serializer.Serialize<LevelRewardRequest>(stream, (testData as Level_Reward_Packet).data);                
                break;
            case PktTypeDefine.CPktType_CCGetSevenDetail://七天乐领取状态
                // The seven-day classes Get_SevenLand_Reward_Packet and SevenLand_Reward_Packet
                // differ only by the Get_ prefix. Swapping them still compiles, but the cast then
                // yields null at run time.
                Serializer.Serialize<GetSevenLandRewardRequest>(stream, (testData as Get_SevenLand_Reward_Packet).data);                
                break;
            case PktTypeDefine.CPktType_CCGetSevenReward://领取七天乐奖励
                Serializer.Serialize<SevenLandRewardRequest>(stream, (testData as SevenLand_Reward_Packet).data);                
                break;
            case PktTypeDefine.CPktType_CCGetLoginDetail://登录有礼信息
                // The login-reward pair uses GetLoginRewardInfoRequest for the information query
                // and ReceiveLoginRewardRequest for the claim, each from its own class.
                Serializer.Serialize<GetLoginRewardInfoRequest>(stream, (testData as Get_Login_Reward_Info_Packet).data);                
                break;
            case PktTypeDefine.CPktType_CCGetLoginReward://领取登录有礼
                Serializer.Serialize<ReceiveLoginRewardRequest>(stream, (testData as Receive_Login_Reward_Packet).data);                
                break;
            case PktTypeDefine.CPktType_CCGetFacebookState://领取facebook
                // In this pair the Get_ prefix sits on the reward side: CCGetFacebookState uses
                // Facebook_Gift_Packet and FacebookGiftRequest, while CCGetFacebookReward uses
                // Get_Facebook_Gift_Packet and GetFacebookGiftRequest. That is the opposite of the
                // seven-day pair.
                Serializer.Serialize<FacebookGiftRequest>(stream, (testData as Facebook_Gift_Packet).data);                
                break;
            case PktTypeDefine.CPktType_CCGetFacebookReward://领取facebook奖励
                Serializer.Serialize<GetFacebookGiftRequest>(stream, (testData as Get_Facebook_Gift_Packet).data);                
                break;
            case PktTypeDefine.CPktType_CCGetRENLEVELFbShareOpen: //新马泰是否开启FB分享
                // XMTFBSharePacket carries a DalnotecFbShareRequest. The constant, class and
                // message share only FbShare, so the link exists only in this case.
                Serializer.Serialize<DalnotecFbShareRequest>(stream, (testData as XMTFBSharePacket).data);
                break;
            case PktTypeDefine.CPktType_CCGetComment://领取评论是否领取
                // The comment pair uses Get_Comment_Packet with GetCommentRequest and
                // Get_Comment_Gift_Packet with GetCommentGiftRequest.
                Serializer.Serialize<GetCommentRequest>(stream, (testData as Get_Comment_Packet).data);
                break;
            case PktTypeDefine.CPktType_CCGetCommentReward://领取评论奖励
                Serializer.Serialize<GetCommentGiftRequest>(stream, (testData as Get_Comment_Gift_Packet).data);                
                break;
            case PktTypeDefine.CPktType_CCGetSingleRecharge://单笔领取状态
                // The four single-recharge cases produce two layouts. GetActSingleRechargeRequest
                // is shared by the plain and _Diamond status packets, and
                // GetActSingleRechargeRewardRequest by the plain and _Diamond reward packets.
                Serializer.Serialize<GetActSingleRechargeRequest>(stream, (testData as GetActSingleRechargePacket).data);                
                break;
            case PktTypeDefine.CPktType_CCGetSingleRecharge_Diamond://单笔领取状态
                Serializer.Serialize<GetActSingleRechargeRequest>(stream, (testData as GetActSingleRechargeDiamondPacket).data);
                break;
            case PktTypeDefine.CPktType_CCGetSingleRechargeReward://领取单笔领取
                Serializer.Serialize<GetActSingleRechargeRewardRequest>(stream, (testData as GetActSingleRechargeRewardPacket).data);                
                break;
            case PktTypeDefine.CPktType_CCGetSingleRechargeReward_Diamond://领取单笔领取
                Serializer.Serialize<GetActSingleRechargeRewardRequest>(stream, (testData as GetActSingleRechargeRewardDiamondPacket).data);
                break;
            case PktTypeDefine.CPktType_CCGetContinuousRecharge://连续领取状态
                // The continuous-recharge reward message is named with Rwd,
                // GetActContinuousRechargeRwdRequest, while its class spells out Reward.
                Serializer.Serialize<GetActContinuousRechargeRequest>(stream, (testData as GetActContinuousRechargePacket).data);                
                break;
            case PktTypeDefine.CPktType_CCGetContinuousRechargeReward://领取连续领取
                Serializer.Serialize<GetActContinuousRechargeRwdRequest>(stream, (testData as GetActContinuousRechargeRewardPacket).data);                
                break;
            case PktTypeDefine.CPktType_CCGetArena://充值竞技状态
                // GetActArenaPacket writes GetActArenaRequest. This is distinct from the carnival
                // arena pairs and from GetArenaMainRequest below.
                Serializer.Serialize<GetActArenaRequest>(stream, (testData as GetActArenaPacket).data);
                break;
            case PktTypeDefine.CPktType_CCGetExclusiveExchange://专属兑换状态
                // The exclusive-exchange status case uses GetExclusiveExchangeRequest. Its
                // exchange case uses ExclusiveExchangeItemRequest, taken from
                // GetExclusiveExchangeItemPacket.
                Serializer.Serialize<GetExclusiveExchangeRequest>(stream, (testData as GetExclusiveExchangePacket).data);
                break;
            case PktTypeDefine.CPktType_CCGetExclusiveExchangeReward://兑换专属奖励
                Serializer.Serialize<ExclusiveExchangeItemRequest>(stream, (testData as GetExclusiveExchangeItemPacket).data);
                break;
            case PktTypeDefine.CPktType_CCGetRechargeRankDetail://获取充值排行榜
                // The three GetActRecharge detail cases each have their own class and message
                // type. None has a claim case in this switch.
                Serializer.Serialize<GetActRechargeRankRequest>(stream, (testData as GetActRechargeRankPacket).data);
                break;
            case PktTypeDefine.CPktType_CCGetRechargeGiveGaoDaDetail://快速提升拔高战力详情
                Serializer.Serialize<GetActRechargeGiveGaoDaRequest>(stream, (testData as GetActRechargeGiveGaoDaPacket).data);
                break;
            case PktTypeDefine.CPktType_CCGetRechargeCumulativeServerDetail://获取单笔充值摇奖详情
                Serializer.Serialize<GetActRechargeCumulativeServerRequest>(stream, (testData as GetActRechargeCumulativeServerPacket).data);
                break;
            case PktTypeDefine.CPktType_Login://登录
                // LoginMsg and ChatMsg use a Msg suffix rather than Packet. ChatMsg writes
                // ChatRequest, which is separate from the GetChatCache case further down.
                Serializer.Serialize<LoginRequest>(stream, (testData as LoginMsg).data);
                break;
            case PktTypeDefine.CPktType_Chat:
                Serializer.Serialize<ChatRequest>(stream, (testData as ChatMsg).data);
                break;
            case PktTypeDefine.CPktType_CreateRole://创建角色信息
                // RoleInfoPacket writes RoleRequest. This is separate from CPktType_GetRoleInfo
                // further down, which uses FriendGetRoleInfoPacket and GetRoleInfoRequest.
                Serializer.Serialize<CreateRoleRequest>(stream, (testData as CreateRolePacket).data);
                break;
            case PktTypeDefine.CPktType_RoleInfo://角色主界面信息
                Serializer.Serialize<RoleRequest>(stream, (testData as RoleInfoPacket).data);
                break;
            case PktTypeDefine.CPktType_BindingGoogleOrFB://绑定Google国内FB
                // The class BindingGoogleOrFBRequestPacket has Request inside its own name. It
                // carries a BindingGoogleOrFBRequest.
                Serializer.Serialize<BindingGoogleOrFBRequest>(stream, (testData as BindingGoogleOrFBRequestPacket).data);
                break;
            case PktTypeDefine.CPktType_HeadFrame://获取角色头像框
                Serializer.Serialize<GetHeadframesRequest>(stream, (testData as GetHeadFramePacket).data);
                break;
            case PktTypeDefine.CPktType_UserCdkey://使用激活码
                // UseCdkeyPacket and CachePacket each carry a message of matching name,
                // UseCdkeyRequest and CacheRequest.
                Serializer.Serialize<UseCdkeyRequest>(stream, (testData as UseCdkeyPacket).data);
                break;
            case PktTypeDefine.CPktType_Cache:
                Serializer.Serialize<CacheRequest>(stream, (testData as CachePacket).data);
                break;
            case PktTypeDefine.CPktType_BuyEnergyNum://购买体力
                // The energy and gold purchase cases each write their own request type,
                // BuyEnergyRequest and BuyGoldRequest.
                Serializer.Serialize<BuyEnergyRequest>(stream, (testData as BuyEnergyPacket).data);
                break;
            case PktTypeDefine.CPktType_BuyGoldNum://购买铜钱
                Serializer.Serialize<BuyGoldRequest>(stream, (testData as BuyGoldPacket).data);
                break;
            case PktTypeDefine.CPktType_ChangeNickname:
                // The nickname and avatar changes use ChangeNameRequest and ChangeAvatarRequest.
                // The constant says Nickname while the class and message say Name.
                Serializer.Serialize<ChangeNameRequest>(stream, (testData as ChangeNamePacket).data);
                break;
            case PktTypeDefine.CPktType_ChangeAvatar:
                Serializer.Serialize<ChangeAvatarRequest>(stream, (testData as ChangeAvatarPacket).data);
                break;
            case PktTypeDefine.CPktType_UserGuideStep://保存新手引导步骤
                // SaveGuideStepPacket supplies a SaveGuideStepRequest. The constant calls it
                // UserGuideStep.
                Serializer.Serialize<SaveGuideStepRequest>(stream, (testData as SaveGuideStepPacket).data);
                break;
            case PktTypeDefine.CPktType_Manu://充值
                // ManuRequest is also written by CPktType_LimitManu from CLimitTimeManuPacket, so
                // those two packet types share one layout.
                Serializer.Serialize<ManuRequest>(stream, (testData as CManuPacket).data);
                break;
            case PktTypeDefine.CPktType_GetManu://充值
                // GetManuPacket carries a GetManuRequest. This is not the same layout as
                // ManuRequest in the case above.
                Serializer.Serialize<GetManuRequest>(stream, (testData as GetManuPacket).data);
                break;
            case PktTypeDefine.CPktType_UseItem:
                // The use and sell item cases write UseItemRequest and SellItemRequest.
                // UseEnergyPacket then writes UseEnergyDrugRequest, whose name adds Drug.
                Serializer.Serialize<UseItemRequest>(stream, (testData as UseItemPacket).data);
                break;
            case PktTypeDefine.CPktType_SellItem:
                Serializer.Serialize<SellItemRequest>(stream, (testData as SellItemPacket).data);
                break;
            case PktTypeDefine.CPktType_UseEnergy:
                Serializer.Serialize<UseEnergyDrugRequest>(stream, (testData as UseEnergyPacket).data);
                break;
            case PktTypeDefine.CPktType_EquipStoneTransform:
                // EquipStoneTransformPacket carries an EquipStoneTransformRequest of the same
                // stem.
                Serializer.Serialize<EquipStoneTransformRequest>(stream, (testData as EquipStoneTransformPacket).data);
                break;
            case PktTypeDefine.CPktType_Equip://装备信息
                // CPktType_Equip has nothing but break. For this type the method returns a
                // zero-length stream, and testData is never cast or read.
                break;
            case PktTypeDefine.CPktType_DressEquip://穿戴装备
                // DressEquip and UpLvEquip write DressEquipRequest and UpEquipLvRequest. In the
                // latter the words Up and Lv are ordered differently from the constant.
                Serializer.Serialize<DressEquipRequest>(stream, (testData as DressEquipPacket).data);
                break;
            case PktTypeDefine.CPktType_UpLvEquip://升级装备
                Serializer.Serialize<UpEquipLvRequest>(stream, (testData as UpEquipLvPacket).data);
                break;
            case PktTypeDefine.CPktType_OneKeyEquip://一键装备
                Serializer.Serialize<OneKeyEquipRequest>(stream, (testData as OneKeyEquipPacket).data);
                break;
            case PktTypeDefine.CPktType_OneKeyUpLvEquip://一键升级原石或强化石
                // OneKeyUpLvEquip casts to OneKeyStrengthenPacket, and OneKeyRemoveEquip writes
                // OneKeyUninstallRequest. The constant names do not match these class and message
                // names.
                Serializer.Serialize<OneKeyStrengthenRequest>(stream, (testData as OneKeyStrengthenPacket).data);
                break;
            case PktTypeDefine.CPktType_OneKeyRemoveEquip://一键卸下装备
                Serializer.Serialize<OneKeyUninstallRequest>(stream, (testData as OneKeyRemoveEquipPacket).data);
                break;
            case PktTypeDefine.CPktType_UpLvSoul://升级魂魄
                // UpSoulLvPacket carries an UpSoulLvRequest for the UpLvSoul constant.
                Serializer.Serialize<UpSoulLvRequest>(stream, (testData as UpSoulLvPacket).data);
                break;
            case PktTypeDefine.CPktType_UpLvSoulToAim:  //预览升级装备
                // The UpLvSoulToAim constants map to Refactor classes: the base, Adopt and Cancel
                // cases become RefactorPrepared, Refactor and RefactorReset. The Jhsj case instead
                // uses StrengtheningPacket.
                Serializer.Serialize<RefactorPreparedRequest>(stream, (testData as RefactorPreparedPacket).data);
                break;
            case PktTypeDefine.CPktType_UpLvSoulToAimAdopt:  //一键升级装备
                Serializer.Serialize<RefactorRequest>(stream, (testData as RefactorPacket).data);
                break;
            case PktTypeDefine.CPktType_UpLvSoulToAimCancel:  //取消升级装备
                Serializer.Serialize<RefactorResetRequest>(stream, (testData as RefactorResetPacket).data);
                break;
            case PktTypeDefine.CPktType_UpLvSoulToAimJhsj:  //合成升级精华
                Serializer.Serialize<StrengtheningRequest>(stream, (testData as StrengtheningPacket).data);
                break;
            case PktTypeDefine.CPktType_RemouldSoul://置换魂魄
                // The remould, fashion and create soul cases each use a class and message with the
                // matching stem.
                Serializer.Serialize<RemouldSoulRequest>(stream, (testData as RemouldSoulPacket).data);
                break;
            case PktTypeDefine.CPktType_FashionSoul://尝试魂魄
                Serializer.Serialize<FashionSoulRequest>(stream, (testData as FashionSoulPacket).data);
                break;
            case PktTypeDefine.CPktType_CreateSoul://组合魂魄
                Serializer.Serialize<CreateSoulRequest>(stream, (testData as CreateSoulPacket).data);
                break;
            case PktTypeDefine.CPktType_UpLvSoulSkill://升级魂技
                // SoulSkillUpPacket supplies a SoulSkillUpRequest. Its constant is named
                // UpLvSoulSkill.
                Serializer.Serialize<SoulSkillUpRequest>(stream, (testData as SoulSkillUpPacket).data);
                break;
            case PktTypeDefine.CPktType_UpLvShipSkill:
                // UpShipSkillPacket writes UpShipSkillRequest for the UpLvShipSkill constant.
                Serializer.Serialize<UpShipSkillRequest>(stream, (testData as UpShipSkillPacket).data);
                break;
            case PktTypeDefine.CPktType_UnlockShipSkillScoket:
                // The class here is UnLockShipSkillSlot, with no Packet suffix, and the message is
                // UnlockShipSkillFieldRequest. The constant's spelling, Scoket, is used as
                // declared.
                Serializer.Serialize<UnlockShipSkillFieldRequest>(stream, (testData as UnLockShipSkillSlot).data);
                break;
            case PktTypeDefine.CPktType_CreateShip://基地建造船只
                // The create and upgrade ship cases use classes and messages of matching stems.
                Serializer.Serialize<CreateShipRequest>(stream, (testData as CreateShipPacket).data);
                break;
            case PktTypeDefine.CPktType_UseShipSkill:
                // UseShipskillPacket and UseShipskillRequest keep a lowercase s in skill, as
                // declared.
                Serializer.Serialize<UseShipskillRequest>(stream, (testData as UseShipskillPacket).data);
                break;
            case PktTypeDefine.CPktType_UpgradeShip://升级船只
                Serializer.Serialize<UpgradeShipRequest>(stream, (testData as UpgradeShipPacket).data);
                break;
            case PktTypeDefine.CPktType_RepairShipDurable://修复耐久
                // The repair, dress-equip and make-equip ship cases each have their own message
                // type. None shares a layout with the item equip cases above.
                Serializer.Serialize<RepairShipDurableRequest>(stream, (testData as RepairShipDurablePacket).data);
                break;
            case PktTypeDefine.CPktType_DressShipEquip://装备船只
                Serializer.Serialize<DressShipEquipRequest>(stream, (testData as DressShipEquipPacket).data);
                break;
            case PktTypeDefine.CPktType_MakeShipEquip://装备合成
                Serializer.Serialize<MakeShipEquipRequest>(stream, (testData as MakeShipEquipPacket).data);
                break;
            case PktTypeDefine.CPktType_SignIn://签到
                // SignInPacket carries a SignInRequest.
                Serializer.Serialize<SignInRequest>(stream, (testData as SignInPacket).data);
                break;
            case PktTypeDefine.CPktType_GetBlackStore://获取黑市商店
                // The black store and the tower store each have a get case and a buy case, and
                // each of the four writes its own message type.
                Serializer.Serialize<GetBlackStoreRequest>(stream, (testData as GetBlackStorePacket).data);
                break;
            case PktTypeDefine.CPktType_BuyBlackStore:
                Serializer.Serialize<BuyBlackStoreRequest>(stream, (testData as BuyBlackStorePacket).data);
                break;
            case PktTypeDefine.CPktType_GetTowerStore://获取三界商店
                Serializer.Serialize<GetTowerStoreRequest>(stream, (testData as GetTowerStorePacket).data);
                break;
            case PktTypeDefine.CPktType_BuyTowerStore:
                Serializer.Serialize<BuyTowerStoreRequest>(stream, (testData as BuyTowerStorePacket).data);
                break;
            case PktTypeDefine.CPktType_BuyGrowFund://购买成长基金
                // The growth-fund purchase and receive cases: RecGrowFundLevel casts to
                // RecGrowLevelPacket and writes RecGrowLevelRequest, which drops the word Fund.
                Serializer.Serialize<BuyGrowFundRequest>(stream, (testData as BuyGrowFundPacket).data);
                break;
            case PktTypeDefine.CPktType_RecGrowFund:
                Serializer.Serialize<RecGrowFundRequest>(stream, (testData as RecGrowFundPacket).data);
                break;
            case PktTypeDefine.CPktType_RecGrowFundLevel:
                Serializer.Serialize<RecGrowLevelRequest>(stream, (testData as RecGrowLevelPacket).data);
                break;
            case PktTypeDefine.CPktType_RecMonthCard://领取月卡奖励
                // RecMonthCardPacket supplies a RecMonthCardRequest. This is separate from the
                // week/month card cases near the top.
                Serializer.Serialize<RecMonthCardRequest>(stream, (testData as RecMonthCardPacket).data);
                break;
            case PktTypeDefine.CPktType_Get_FreeEnergy://获取免费体力信息
                // The free-energy query and claim use GetFreeEnergyRequest and
                // RecFreeEnergyRequest.
                Serializer.Serialize<GetFreeEnergyRequest>(stream, (testData as GetFreeEnergyPacket).data);
                break;
            case PktTypeDefine.CPktType_Rec_FreeEnergy://领取免费体力
                Serializer.Serialize<RecFreeEnergyRequest>(stream, (testData as RecFreeEnergyPacket).data);
                break;
            case PktTypeDefine.CPktType_GetMailList://邮件列表
                // The four mail cases use list, read, reward and remove-no-reward messages, each
                // from a class of the same stem.
                Serializer.Serialize<GetMailListRequest>(stream, (testData as GetMailListPacket).data);
                break;
            case PktTypeDefine.CPktType_ReadMail://读取邮件
                Serializer.Serialize<ReadMailRequest>(stream, (testData as ReadMailPacket).data);
                break;
            case PktTypeDefine.CPktType_RecMailReward:
                Serializer.Serialize<RecMailRewardRequest>(stream, (testData as RecMailRewardPacket).data);
                break;
            case PktTypeDefine.CPktType_RemoveNoRewardMail:
                Serializer.Serialize<RemoveNoRewardMailRequest>(stream, (testData as RemoveNoRewardMailPacket).data);
                break;
            case PktTypeDefine.CPktType_BuyVipGift://购买VIP每日礼包
                // BuyVipStorePacket carries a BuyVipGiftRequest. The class says Store while the
                // constant and message say Gift.
                Serializer.Serialize<BuyVipGiftRequest>(stream, (testData as BuyVipStorePacket).data);
                break;
            case PktTypeDefine.CPktType_GetTaskList://获取日常任务列表
                // The daily task list and claim use GetTaskListRequest and RecTaskRequest.
                Serializer.Serialize<GetTaskListRequest>(stream, (testData as GetTaskListPacket).data);
                break;
            case PktTypeDefine.CPktType_RecTask://领取日常任务
                Serializer.Serialize<RecTaskRequest>(stream, (testData as RecTaskPacket).data);
                break;
            case PktTypeDefine.CPktType_GetTopn://获取排行
                // GetTopnPacket writes GetTopnRequest. The two union ranking cases below cast to
                // Guild-named classes but write Union-named messages.
                Serializer.Serialize<GetTopnRequest>(stream, (testData as GetTopnPacket).data);
                break;
            case PktTypeDefine.CPktType_GetUnionTopn://获取公会排行
                Serializer.Serialize<UnionLevelRankRequest>(stream, (testData as GetGuildLevelRankPacket).data);
                break;
            case PktTypeDefine.CPktType_GetUnionTopn_Mine://获取公会排行
                // The _Mine constant maps to GetGuildRankCrystalPacket and
                // UnionStealCrystalRankRequest, so the constant name does not reflect the crystal
                // ranking it carries.
                Serializer.Serialize<UnionStealCrystalRankRequest>(stream, (testData as GetGuildRankCrystalPacket).data);
                break;
            case PktTypeDefine.CPktType_BuyRecharge:
                // BuyRechargePacket and GetVIPFirstPacket each write a request of matching stem.
                Serializer.Serialize<BuyRechargeRequest>(stream, (testData as BuyRechargePacket).data);
                break;
            case PktTypeDefine.CPktType_GetVIPFirstReward://获取VIP首冲信息
                Serializer.Serialize<GetVIPFirstRequest>(stream, (testData as GetVIPFirstPacket).data);
                break;
            case PktTypeDefine.CPktType_GetUCsign:
                // Several payment and sign cases follow, each with its own class and message type.
                // Their names do not line up: RENLEVELRechargePacket carries
                // DalnotecGooglePlayPayInfoRequest, and SamSungRechargePacket carries
                // SamsungVerifyRequest.
                Serializer.Serialize<GetUcSignRequest>(stream, (testData as GetUCSignPacket).data);
                break;
            case PktTypeDefine.CPktType_QQRecharge:
                // QQRechargeRequestPacket has Request inside its class name, and
                // AmCreateOrderPacket below writes AmCreateOrderRequest for the CreateAmOrder
                // constant.
                Serializer.Serialize<QQRechargeRequest>(stream, (testData as QQRechargeRequestPacket).data);
                break;
            case PktTypeDefine.CPktType_GetVivoSign:
                Serializer.Serialize<GetVivoSignRequest>(stream, (testData as GetVivoSignPacket).data);
                break;
            case PktTypeDefine.CPktType_CreateAmOrder:
                Serializer.Serialize<AmCreateOrderRequest>(stream, (testData as AmCreateOrderPacket).data);
                break;
            case PktTypeDefine.CPktType_DalnotecGooglePlayPayInfo:  //新马泰支付
                Serializer.Serialize<DalnotecGooglePlayPayInfoRequest>(stream, (testData as RENLEVELRechargePacket).data);
                break;
            case PktTypeDefine.CPktType_SamsungVerify:
                Serializer.Serialize<SamsungVerifyRequest>(stream, (testData as SamSungRechargePacket).data);
                break;
            case PktTypeDefine.CPktType_MHRRechargeEntry:
                Serializer.Serialize<MHRRechargeEntryRequest>(stream, (testData as MHRRechargeEntryPacket).data);
                break;
            case PktTypeDefine.CPktType_BattleFinish://战斗结算 
                // BattleFinishRequestPacket also has Request in the class name. It carries a
                // BattleFinishRequest.
                Serializer.Serialize<BattleFinishRequest>(stream, (testData as BattleFinishRequestPacket).data);
                break;
            case PktTypeDefine.CPktType_Get_Mars_Store://仙盟商店
                // The Mars store get and buy cases cast to GetGundamMetalStorePacket and
                // BuyGundamMetalStorePacket. Their buy case sits at the end of this store run
                // rather than next to the get case.
                Serializer.Serialize<GetMarsStoreRequest>(stream, (testData as GetGundamMetalStorePacket).data);
                break;
            case PktTypeDefine.CPktType_Get_Fist_Store://三界商店
                // The fist-store and union-store cases follow the same get and buy split. The
                // union store casts to Guild-named classes.
                Serializer.Serialize<GetFistStoreRequest>(stream, (testData as GetFistStorePacket).data);
                break;
            case PktTypeDefine.CPktType_Buy_Fist_Store://三界商店
                Serializer.Serialize<BuyFistStoreRequest>(stream, (testData as BuyFistStorePacket).data);
                break;
            case PktTypeDefine.CPktType_Get_Union_Store://公会商店
                Serializer.Serialize<GetUnionStoreRequest>(stream, (testData as GetGuildStorePacket).data);
                break;
            case PktTypeDefine.CPktType_Buy_Union_Store://购买公会商店
                Serializer.Serialize<BuyUnionStoreRequest>(stream, (testData as BuyGuildStorePacket).data);
                break;
            case PktTypeDefine.CPktType_Reset_Union_Emblem://重置军徽商店
                // ResetUnionEmblemPacket writes ResetUnionEmblemRequest.
                Serializer.Serialize<ResetUnionEmblemRequest>(stream, (testData as ResetUnionEmblemPacket).data);
                break;
            case PktTypeDefine.CPktType_Buy_Mars_Store://仙盟商店
                Serializer.Serialize<BuyMarsStoreRequest>(stream, (testData as BuyGundamMetalStorePacket).data);
                break;

            case PktTypeDefine.CPktType_Atk_Ectype://开始战斗 
                // The stage cases cover attack, chapter star reward, attack-count reset, enemy
                // data and sweep. Each writes its own message type.
                Serializer.Serialize<AtkEctypeRequest>(stream, (testData as AtkEctypePacket).data);
                break;
            case PktTypeDefine.CPktType_Rec_ChapterStarReward://领取副本星级奖励 
                Serializer.Serialize<RecChapterStarRewardRequest>(stream, (testData as RecChapterStarRewardPacket).data);
                break;

            case PktTypeDefine.CPktType_Reset_EctypeAtkNum://重置副本攻击次数
                Serializer.Serialize<ResetEctypeAtkNumRequest>(stream, (testData as ResetEctypeAtkNumPacket).data);
                break;
            case PktTypeDefine.CPktType_Get_EctypeEnemy://获取获取副本敌方数据
                Serializer.Serialize<GetEctypeEnemyRequest>(stream, (testData as GetEctypeEnemyPacket).data);
                break;
            case PktTypeDefine.CPktType_SweepEctype:
                Serializer.Serialize<SweepEctypeRequest>(stream, (testData as SweepEctypePacket).data);
                break;

            case PktTypeDefine.CPktType_GetArenaMain://获取竞技场主面板
                // The arena panel group: the main panel, CD clearing, the arena store get and buy,
                // attack, defence lineup, buying attempts, title reward and enemy data each have
                // their own message.
                Serializer.Serialize<GetArenaMainRequest>(stream, (testData as GetArenaMainPacket).data);
                break;
            case PktTypeDefine.CPktType_ClearArenaAtkCd://清除竞技场挑战CD
                Serializer.Serialize<ClearArenaAtkCdRequest>(stream, (testData as ClearArenaAtkCdPacket).data);
                break;
            case PktTypeDefine.CPktType_Get_Arena_Store://钻石兑换界面
                Serializer.Serialize<GetArenaStoreRequest>(stream, (testData as GetArenaStorePacket).data);
                break;
            case PktTypeDefine.CPktType_Buy_Arena_Store://钻石兑换购买
                Serializer.Serialize<BuyArenaStoreRequest>(stream, (testData as BuyArenaStorePacket).data);
                break;
            case PktTypeDefine.CPktType_AtkArena://攻击竞技场
                // Reads data twice through separate as-casts. The first, inside the Debug.LogError
                // call, writes rsId to the Unity log at error level on every send; the second
                // feeds serialization. A packet of the wrong class throws at the log line, before
                // anything is written.
                Debug.LogError("_rsId:" + (testData as AtkArenaPacket).data.rsId);
                Serializer.Serialize<AtkArenaRequest>(stream, (testData as AtkArenaPacket).data);
                break;
            case PktTypeDefine.CPktType_SaveDefMatrix://保存防守阵容
                Serializer.Serialize<SaveDefMatrixRequest>(stream, (testData as SaveDefMatrixPacket).data);
                break;
            case PktTypeDefine.CPktType_BuyArenaAtkNum://购买竞技场挑战次数
                Serializer.Serialize<BuyArenaAtkNumRequest>(stream, (testData as BuyArenaAtkNumPacket).data);
                break;
            case PktTypeDefine.CPktType_GetTitleReward://领取成就奖励
                // GetArenaTitleRewardPacket supplies GetTitleRewardRequest. The message drops the
                // Arena part of the class name.
                Serializer.Serialize<GetTitleRewardRequest>(stream, (testData as GetArenaTitleRewardPacket).data);
                break;
            case PktTypeDefine.CPktType_GetArenaEnemy:
                Serializer.Serialize<GetArenaEnemyRequest>(stream, (testData as GetArenaEnemyPacket).data);
                break;
            case PktTypeDefine.CPktType_GetEventMain://获取奇遇主面板
                // The event cases cover the main panel, buying the double drop, attack, sweep and
                // enemy data, each with a class and message of the same stem.
                Serializer.Serialize<GetEventMainRequest>(stream, (testData as GetEventMainPacket).data);
                break;  
            case PktTypeDefine.CPktType_BuyEventDoubleDropNum://购买奇遇双倍挑战
                Serializer.Serialize<BuyEventDoubleDropNumRequest>(stream, (testData as BuyEventDoubleDropNumPacket).data);
                break;  
            case PktTypeDefine.CPktType_AtkEvent://挑战奇遇
                Serializer.Serialize<AtkEventRequest>(stream, (testData as AtkEventPacket).data);
                break;
            case PktTypeDefine.CPktType_SweepEvent://扫荡奇遇
                Serializer.Serialize<SweepEventRequest>(stream, (testData as SweepEventPacket).data);
                break;  
            case PktTypeDefine.CPktType_GetEventEnemy://获取对手信息
                Serializer.Serialize<GetEventEnemyRequest>(stream, (testData as GetEventEnemyPacket).data);
                break;  
            case PktTypeDefine.CPktType_OpenBox://翻拍
                // OpenBoxPacket carries an OpenBoxRequest.
                Serializer.Serialize<OpenBoxRequest>(stream, (testData as OpenBoxPacket).data);
                break;

            case PktTypeDefine.CPktType_GetTowerMain://获取封神台主面板
                // The tower panel group: GetChallengeRecord maps to GetCheerListPacket and
                // GetCheerListRequest, so the constant and the message use unrelated words.
                Serializer.Serialize<GetTowerMainRequest>(stream, (testData as GetTowerMainPacket).data);
                break;
            case PktTypeDefine.CPktType_AtkTower://封神台挑战
                Serializer.Serialize<AtkTowerRequest>(stream, (testData as AtkTowerPacket).data);
                break;
            case PktTypeDefine.CPktType_RecTowerReward://领取楼层奖励
                Serializer.Serialize<RecTowerRewardRequest>(stream, (testData as RecTowerRewardPacket).data);
                break;
            case PktTypeDefine.CPktType_ResetTower:
                // ResetTowerPacket and RecTowerEventPacket each write a request of matching stem.
                Serializer.Serialize<ResetTowerRequest>(stream, (testData as ResetTowerPacket).data);
                break;
            case PktTypeDefine.CPktType_RecTowerEvent://领取封神台功能大厅
                Serializer.Serialize<RecTowerEventRequest>(stream, (testData as RecTowerEventPacket).data);
                break;
            case PktTypeDefine.CPktType_GetChallengeRecord://获取挑战记录大厅
                Serializer.Serialize<GetCheerListRequest>(stream, (testData as GetCheerListPacket).data);
                break;
            case PktTypeDefine.CPktType_GetTowerEnemy://获取盘卦斋敌方数据
                Serializer.Serialize<GetTowerEnemyRequest>(stream, (testData as GetTowerEnemyPacket).data);
                break;
            case PktTypeDefine.CPktType_ChangeSoulBattleState://魂魄探险改变魂魄战斗状态
                // The soul-expedition cases change battle state, then start, complete or cancel an
                // expedition. Each uses its own message type.
                Serializer.Serialize<ChangeSoulBattleStateRequest>(stream, (testData as ChangeSoulBattleStatePacket).data);
                break;
            case PktTypeDefine.CPktType_StartExpedition://开始魂魄探险
                Serializer.Serialize<StartExpeditionRequest>(stream, (testData as StartExpeditionPacket).data);
                break;
            case PktTypeDefine.CPktType_CompleteExpedition://完成魂魄探险
                Serializer.Serialize<CompleteExpeditionRequest>(stream, (testData as CompleteExpeditionPacket).data);
                break;
            case PktTypeDefine.CPktType_CancelExpedition://取消魂魄探险
                Serializer.Serialize<CancelExpeditionRequest>(stream, (testData as CancelExpeditionPacket).data);
                break;
            case PktTypeDefine.CPktType_GetFistInfo://获取三界数据
                // The fist group: info, match, state and attack each cast to a class of the same
                // stem.
                Serializer.Serialize<GetFistInfoRequest>(stream, (testData as GetFistInfoPacket).data);
                break;
            case PktTypeDefine.CPktType_MatchFist://角斗匹配
                Serializer.Serialize<MatchFistRequest>(stream, (testData as MatchFistPacket).data);
                break;
            case PktTypeDefine.CPktType_Fist://角斗状态
                Serializer.Serialize<FistRequest>(stream, (testData as FistPacket).data);
                break;
            case PktTypeDefine.CPktType_AtkFist://角斗援助
                Serializer.Serialize<AtkFistRequest>(stream, (testData as AtkFistPacket).data);
                break;
            case 214://获取角斗开启状态
                // This case is labelled with the literal 214 rather than a PktTypeDefine constant.
                // Duplicate case values do not compile, so no other constant in this switch can
                // equal 214, and callers must pass exactly 214 to reach GetFistOpenStatePacket.
                Serializer.Serialize<GetFistOpenStateRequest>(stream, (testData as GetFistOpenStatePacket).data);
                break;

            case PktTypeDefine.CPktType_BossMain://世界BOSS主面板
                // The world-boss cases: BossGetBossMainPacket writes GetBossMainRequest, and the
                // other Boss-prefixed classes write messages without the Boss prefix, such as
                // InspireRequest and PeekRequest.
                Serializer.Serialize<GetBossMainRequest>(stream, (testData as BossGetBossMainPacket).data);
                break;
            case PktTypeDefine.CPktType_BossInspire://世界BOSS战鼓
                Serializer.Serialize<InspireRequest>(stream, (testData as BossInspirePacket).data);
                break;
            case PktTypeDefine.CPktType_BossPeek:
                Serializer.Serialize<PeekRequest>(stream, (testData as BossPeekPacket).data);
                break;
            case PktTypeDefine.CPktType_BossPeekFinish:
                Serializer.Serialize<PeekFinishRequest>(stream, (testData as BossPeekFinishPacket).data);
                break;
            case PktTypeDefine.CPktType_BossClearReviveCd:
                Serializer.Serialize<ClearReviveCdRequest>(stream, (testData as BossClearReviveCdPacket).data);
                break;
            case PktTypeDefine.CPktType_BossAccelerationReviveCd:
                Serializer.Serialize<AccelerationReviveCdRequest>(stream, (testData as BossAccelerationReviveCdPacket).data);
                break;
            case PktTypeDefine.CPktType_BossPickPrize:
                Serializer.Serialize<PickPrizeRequest>(stream, (testData as BossPickPrizePacket).data);
                break;
            case PktTypeDefine.CPktType_BossExit:
                Serializer.Serialize<ExitRequest>(stream, (testData as BossExitPacket).data);
                break;
            case PktTypeDefine.CPktType_BossPickPrizeReceive:
                // Unlike most cases, this one checks the runtime type with is before casting. A
                // packet of another class leaves the stream empty instead of throwing. The class
                // BossPickPrizeReceive has no Packet suffix.
                if (testData is BossPickPrizeReceive)
                    Serializer.Serialize<PickPrizeReceiveRequest>(stream, (testData as BossPickPrizeReceive).data);
                break;
            case PktTypeDefine.CPktType_BossRetention:
                // The same is guard applies to BossRetentionInfo: a mismatched packet makes
                // CPktType_BossRetention return a zero-length stream.
                if (testData is BossRetentionInfo)
                    Serializer.Serialize<GetRetentionInfoRequest>(stream, (testData as BossRetentionInfo).data);
                break;
            case PktTypeDefine.CPktType_GetRoleInfo://根据roleId获取角色信息
                // The friend cases all cast to Friend-prefixed classes and write messages without
                // that prefix, such as AddFriendRequest and SearchFriendRequest.
                Serializer.Serialize<GetRoleInfoRequest>(stream, (testData as FriendGetRoleInfoPacket).data);
                break;
            case PktTypeDefine.CPktType_AddFriend://申请好友
                Serializer.Serialize<AddFriendRequest>(stream, (testData as FriendAddFriendPacket).data);
                break;
            case PktTypeDefine.CPktType_GetFriendList://好友列表
                Serializer.Serialize<GetFriendListRequest>(stream, (testData as FriendGetFriendListPacket).data);
                break;
            case PktTypeDefine.CPktType_DelFriend://删除好友
                Serializer.Serialize<DelFriendRequest>(stream, (testData as FriendDelFriendPacket).data);
                break;
            case PktTypeDefine.CPktType_GetApplyForFriendList://申请好友列表
                Serializer.Serialize<GetApplyForFriendListRequest>(stream, (testData as FriendGetApplyForFriendListPacket).data);
                break;
            case PktTypeDefine.CPktType_PassApplyForFriend://通过好友申请
                Serializer.Serialize<PassApplyForFriendRequest>(stream, (testData as FriendPassApplyForFriendPacket).data);
                break;
            case PktTypeDefine.CPktType_GetAddFriendList://可添加好友列表
                Serializer.Serialize<GetAddFriendListRequest>(stream, (testData as FriendGetAddFriendListPacket).data);
                break;
            case PktTypeDefine.CPktType_SearchFriend://搜索好友
                Serializer.Serialize<SearchFriendRequest>(stream, (testData as FriendSearchFriendPacket).data);
                break;
            case PktTypeDefine.CPktType_GetChatCache://获得聊天信息
                // GetChatCache is a class without a Packet suffix. It writes GetChatCacheRequest,
                // separate from ChatRequest above.
                Serializer.Serialize<GetChatCacheRequest>(stream, (testData as GetChatCache).data);
                break;
            case PktTypeDefine.CPktType_GuildCreatePacket://创建公会请求
                // The guild cases cast to Guild-named classes but write Union-named messages.
                // CPktType_GuildJoinPacket uses GuildApplyPacket and ApplyUnionRequest, and
                // CPktType_GuildInviteRolePacket uses GuildInvitePacket.
                Serializer.Serialize<CreateUnionRequest>(stream, (testData as GuildCreatePacket).data);
                break;
            case PktTypeDefine.CPktType_GuildInfoPacket://获取公会信息请求
                Serializer.Serialize<GetUnionInfoRequest>(stream, (testData as GuildInfoPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildListPacket://获取公会列表请求
                Serializer.Serialize<GetUnionListRequest>(stream, (testData as GuildListPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildJoinPacket://加入公会请求
                Serializer.Serialize<ApplyUnionRequest>(stream, (testData as GuildApplyPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildMessagePacket://公会申请人列表请求
                Serializer.Serialize<GetUnionMessageListRequest>(stream, (testData as GuildMessagePacket).data);
                break;
            case PktTypeDefine.CPktType_GuildSearchPacket://公会查询请求
                Serializer.Serialize<SearchUnionRequest>(stream, (testData as GuildSearchPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildMemberListPacket://公会成员列表请求
                Serializer.Serialize<GetUnionMemberListRequest>(stream, (testData as GuildMemberListPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildInviteRolePacket://公会邀请玩家请求
                Serializer.Serialize<InviteRoleRequest>(stream, (testData as GuildInvitePacket).data);
                break;
            case PktTypeDefine.CPktType_GuildOperateMemberJobPacket://玩家职业变更请求
                // The member-job, rename, notice and join-rule changes each write their own Union
                // or Change message. Dismiss, handle-apply and donate follow with their own types.
                Serializer.Serialize<OperateMemberJobRequest>(stream, (testData as GuildOperateMemberJobPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildChangeNamePacket://改名请求
                Serializer.Serialize<ChangeUnionNameRequest>(stream, (testData as GuildChangeNamePacket).data);
                break;
            case PktTypeDefine.CPktType_GuildChangeNoticePacket://更改公告请求
                Serializer.Serialize<ChangeUnionNoticeRequest>(stream, (testData as GuildChangeNoticePacket).data);
                break;
            case PktTypeDefine.CPktType_GuildChangeJoinRulePacket://加入规则改变请求
                Serializer.Serialize<ChangeJoinRuleRequest>(stream, (testData as GuildChangeJoinRulePacket).data);
                break;
            case PktTypeDefine.CPktType_GuildDismissPacket://解散公会请求
                Serializer.Serialize<DismissUnionRequest>(stream, (testData as GuildDismissPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildHandleApplyPacket://处理请求请求
                Serializer.Serialize<HandleApplyMessageRequest>(stream, (testData as GuildHandleApplyPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildMemberDonatePacket://捐赠解析
                Serializer.Serialize<MemberDonateRequest>(stream, (testData as GuildMemberDonatePacket).data);
                break;
            case PktTypeDefine.CPktType_GuildRandomListPacket://随机的公会列表
                Serializer.Serialize<GetRandomUnionListRequest>(stream, (testData as GuildRandomListPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildExitPacket://退出公会请求
                Serializer.Serialize<ExitUnionRequest>(stream, (testData as GuildExitPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildGetResWarMainPanelPacket://公会战开启请求
                // The guild war group begins with GetMainRequest, a generic name used here for
                // GuildGetResWarMainPanelPacket.
                Serializer.Serialize<GetMainRequest>(stream, (testData as GuildGetResWarMainPanelPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildAddDefenceSoulRequestPacket://公会战设置请求
                Serializer.Serialize<AddDefenceSoulRequest>(stream, (testData as GuildAddDefenceSoulRequestPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildGetDefenceSoulRequestPacket://公会战好友魂魄数据请求  
                // GuildGetDefenceSoulRequestPacket writes GetGuildDefenceSoulsRequest, one of the
                // few messages in this switch that carries Guild in its name.
                Serializer.Serialize<GetGuildDefenceSoulsRequest>(stream, (testData as GuildGetDefenceSoulRequestPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildRemoveDefenceSoulRequestPacket:    //公会战卸下魂魄请求  
                Serializer.Serialize<CancelDefenceSoulRequest>(stream, (testData as GuildRemoveDefenceSoulRequestPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildGetDefenceRewardRequestPacket: //领取公会魂魄驻守奖励请求
                Serializer.Serialize<GetRewardDefenceSoulRequest>(stream, (testData as GuildGetDefenceRewardRequestPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildReadyBattleRequestPacket://进入备战请求(玩家)
                Serializer.Serialize<ReadyWarResponse>(stream, (testData as GuildReadyBattleRequestPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildJoinReadyWarRequestPacket://加入休息室
                Serializer.Serialize<JoinReadyWarRequest>(stream, (testData as GuildJoinReadyWarRequestPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildLeaveBattleRequestPacket://离开休息室
                Serializer.Serialize<LeaveWarRequest>(stream, (testData as GuildLeaveBattleRequestPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildJoinBattleRequestPacket://退出战斗(单挑前)(玩家)
                // GuildJoinBattleRequestPacket writes ShowReadyWarRequest. The constant, the class
                // and the message use different words for this step.
                Serializer.Serialize<ShowReadyWarRequest>(stream, (testData as GuildJoinBattleRequestPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildReadyStartWarRequestPacket:
                // The start-war, client-loaded and set-soul-position cases each write a message
                // named after the step, without any Guild or Union prefix.
                Serializer.Serialize<StartWarRequest>(stream, (testData as GuildReadyStartWarRequestPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildClientLoadedRequestPacket:
                Serializer.Serialize<ClientLoadedRequest>(stream, (testData as GuildClientLoadedRequestPacket).data);
                break;
            case PktTypeDefine.CPktType_GuildSetSoulInPosRequestPacket:
                Serializer.Serialize<SetSoulInPosRequest>(stream, (testData as GuildSetSoulInPosRequestPacket).data);
                break;
            case PktTypeDefine.CPktType_MilitaryAddMilitaryNumPacket://增加战功
                // The military cases cast to Military-prefixed classes and write messages without
                // that prefix, covering military count, the forces war panel, target, attack,
                // finish and score rank.
                Serializer.Serialize<AddMilitaryNumRequest>(stream, (testData as MilitaryAddMilitaryNumPacket).data);
                break;
            case PktTypeDefine.CPktType_MilitaryGetForcesWarMainPacket:
                Serializer.Serialize<GetForcesWarMainRequest>(stream, (testData as MilitaryGetForcesWarMainPacket).data);
                break;
            case PktTypeDefine.CPktType_MilitaryGetForcesWarAttackTargetPacket:
                Serializer.Serialize<GetForcesWarAttackTargetRequest>(stream, (testData as MilitaryGetForcesWarAttackTargetPacket).data);
                break;
            case PktTypeDefine.CPktType_MilitaryForcesWarAttackPacket:
                Serializer.Serialize<ForcesWarAttackRequest>(stream, (testData as MilitaryForcesWarAttackPacket).data);
                break;
            case PktTypeDefine.CPktType_MilitaryForcesWarBattleFinishPacket:
                Serializer.Serialize<ForcesWarBattleFinishRequest>(stream, (testData as MilitaryForcesWarBattleFinishPacket).data);
                break;
            case PktTypeDefine.CPktType_MilitaryForcesWarScoreRankRequestPacket:
                Serializer.Serialize<ForcesWarScoreRankRequest>(stream, (testData as MilitaryForcesWarScoreRankRequestPacket).data);
                break;
            case PktTypeDefine.CPktType_MilitaryBuyMilitaryNumPacket:
                // The BuyMilitaryNum constant maps to MilitaryBuyMilitaryPacket, whose name drops
                // Num, and to BuyMilitaryNumRequest.
                Serializer.Serialize<BuyMilitaryNumRequest>(stream, (testData as MilitaryBuyMilitaryPacket).data);
                break;
            case PktTypeDefine.CPktType_MiliaryGetEnemy:
                // The constant is spelled MiliaryGetEnemy, as declared. It maps to
                // GetMilitaryEnemyPacket and GetMilitaryEnemyRequest.
                Serializer.Serialize<GetMilitaryEnemyRequest>(stream, (testData as GetMilitaryEnemyPacket).data);
                break;
            case PktTypeDefine.CPktType_LimitManu://充值
                // This case shares ManuRequest with CPktType_Manu above, so the layout written for
                // CLimitTimeManuPacket matches the one written for CManuPacket.
                Serializer.Serialize<ManuRequest>(stream, (testData as CLimitTimeManuPacket).data);
                break;
            case PktTypeDefine.CPktType_LimitGetManu://充值
                Serializer.Serialize<SC_LimitManuscoreReward>(stream, (testData as CLimitScoreRewardPacket).data);
                break;
            case PktTypeDefine.CPktType_DiamondDial:
                // The diamond dial cases use CS_-prefixed message types, CS_DiamondDial and
                // CS_DiamondDialScoreGet, from classes ending in Packet.
                Serializer.Serialize<CS_DiamondDial>(stream, (testData as DiamondDialPacket).data);
                break;
            case PktTypeDefine.CPktType_DiamondDialScoreGet:
                Serializer.Serialize<CS_DiamondDialScoreGet>(stream, (testData as DiamondDialScoreGetPacket).data);
                break;
            case PktTypeDefine.CPktType_MedicalAnswer:
                // MedicalAnswer and MedicalUseItem have no Packet suffix and write CS_UseAnswer
                // and CS_UseItem. CS_UseItem is a different layout from the UseItemRequest used by
                // CPktType_UseItem.
                Serializer.Serialize<CS_UseAnswer>(stream, (testData as MedicalAnswer).data);
                break;
            case PktTypeDefine.CPktType_MedicalUseItem:
                Serializer.Serialize<CS_UseItem>(stream, (testData as MedicalUseItem).data);
                break;
            case PktTypeDefine.CPktType_UsetTnimacyItem:
                // The intimacy constants are spelled UsetTnimacyItem and LockTnimacyLv, and map to
                // UsetitemPacket and LockitemPacket. The lock case writes UnLockIntimacyLvRequest.
                Serializer.Serialize<UseIntimacyItemRequest>(stream, (testData as UsetitemPacket).data);
                break;
            case PktTypeDefine.CPktType_LockTnimacyLv:
                Serializer.Serialize<UnLockIntimacyLvRequest>(stream, (testData as LockitemPacket).data);
                break;
        }
        // The stream is returned without rewinding: Position sits at the end of the bytes written,
        // or at zero when nothing was written. A caller that reads from it must first set Position
        // to 0, while ToArray and Length give the whole body. An empty message can also serialize
        // to zero bytes, so a Length of 0 alone does not show that no case matched.
        return stream;
    }
}
