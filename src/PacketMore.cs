// The packet classes that ClientPacketMgr and the Send methods use beside those in Packet.cs, in the same
// pattern: a data request object, the code set in the constructor (the same number as PktTypeDefine).
// Packets without data carry no body.

public class LoginMsg : BasePacket
{
    /// <summary>
    /// LinkServer fills token and uname here from RoleModel and sends this packet as soon as the
    /// login socket connects.
    /// </summary>
    public com.torlebex.xxjn.proto.LoginRequest data = new com.torlebex.xxjn.proto.LoginRequest();
    /// <summary>
    /// Code 1 goes into frame bytes 4–7 as 00 00 00 01. LinkServer registers its 2001 listener
    /// before sending, and on the login channel SendMessage stores 1 in preCode and shows the
    /// waiting panel.
    /// </summary>
    public LoginMsg() { pktType = 1; }
}
public class CreateRolePacket : BasePacket
{
    /// <summary>
    /// data is created with the packet, so callers fill its fields directly. This holds for every
    /// class here that has a data field.
    /// </summary>
    public com.torlebex.xxjn.proto.CreateRoleRequest data = new com.torlebex.xxjn.proto.CreateRoleRequest();
    /// <summary>
    /// For this code 2, the frame length field is 4 plus the serialized body length: it counts the
    /// code bytes but not its own four.
    /// </summary>
    public CreateRolePacket() { pktType = 2; }
}
public class ChatMsg : BasePacket
{
    public com.torlebex.xxjn.proto.ChatRequest data = new com.torlebex.xxjn.proto.ChatRequest();
    /// <summary>
    /// Code 41 does not pick a channel. Only the NetType given to SendMessage does, and a chat send
    /// with no link first connects to the login server's address.
    /// </summary>
    public ChatMsg() { pktType = 41; }
}
public class GetChatCache : BasePacket
{
    public com.torlebex.xxjn.proto.GetChatCacheRequest data = new com.torlebex.xxjn.proto.GetChatCacheRequest();
    /// <summary>
    /// Code 6 is in the same low range as login and role creation.
    /// </summary>
    public GetChatCache() { pktType = 6; }
}
public class RoleInfoPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RoleRequest data = new com.torlebex.xxjn.proto.RoleRequest();
    /// <summary>
    /// Its reply code, 10 + 2000 = 2010, is the one OnRoleResponse listens for. If the login link
    /// is down, SendMessage returns without sending or reconnecting.
    /// </summary>
    public RoleInfoPacket() { pktType = 10; }
}
public class BindingGoogleOrFBRequestPacket : BasePacket
{
    public com.torlebex.xxjn.proto.BindingGoogleOrFBRequest data = new com.torlebex.xxjn.proto.BindingGoogleOrFBRequest();
    public BindingGoogleOrFBRequestPacket() { pktType = 11; }
}
public class BuyEnergyPacket : BasePacket
{
    public com.torlebex.xxjn.proto.BuyEnergyRequest data = new com.torlebex.xxjn.proto.BuyEnergyRequest();
    /// <summary>
    /// Codes 12 to 19 run without a gap over the account packets from BuyEnergyPacket to
    /// SaveGuideStepPacket.
    /// </summary>
    public BuyEnergyPacket() { pktType = 12; }
}
public class GetHeadFramePacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetHeadframesRequest data = new com.torlebex.xxjn.proto.GetHeadframesRequest();
    public GetHeadFramePacket() { pktType = 13; }
}
public class UseCdkeyPacket : BasePacket
{
    public com.torlebex.xxjn.proto.UseCdkeyRequest data = new com.torlebex.xxjn.proto.UseCdkeyRequest();
    public UseCdkeyPacket() { pktType = 14; }
}
public class CachePacket : BasePacket
{
    public com.torlebex.xxjn.proto.CacheRequest data = new com.torlebex.xxjn.proto.CacheRequest();
    /// <summary>
    /// OnRoleResponse builds one, stores it as cachePackerVec[0] and sends it through
    /// GameMain.Instance.Send. The list being non-empty then stops a later RoleResponse from
    /// sending another.
    /// </summary>
    public CachePacket() { pktType = 15; }
}
public class BuyGoldPacket : BasePacket
{
    public com.torlebex.xxjn.proto.BuyGoldRequest data = new com.torlebex.xxjn.proto.BuyGoldRequest();
    public BuyGoldPacket() { pktType = 16; }
}
public class ChangeNamePacket : BasePacket
{
    public com.torlebex.xxjn.proto.ChangeNameRequest data = new com.torlebex.xxjn.proto.ChangeNameRequest();
    public ChangeNamePacket() { pktType = 17; }
}
public class ChangeAvatarPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ChangeAvatarRequest data = new com.torlebex.xxjn.proto.ChangeAvatarRequest();
    public ChangeAvatarPacket() { pktType = 18; }
}
public class SaveGuideStepPacket : BasePacket
{
    public com.torlebex.xxjn.proto.SaveGuideStepRequest data = new com.torlebex.xxjn.proto.SaveGuideStepRequest();
    public SaveGuideStepPacket() { pktType = 19; }
}
public class CManuPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ManuRequest data = new com.torlebex.xxjn.proto.ManuRequest();
    /// <summary>
    /// Shares ManuRequest with CLimitTimeManuPacket, so only the codes 20 and 383 tell the two
    /// requests apart on the wire.
    /// </summary>
    public CManuPacket() { pktType = 20; }
}
public class GetManuPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetManuRequest data = new com.torlebex.xxjn.proto.GetManuRequest();
    public GetManuPacket() { pktType = 23; }
}
public class UseItemPacket : BasePacket
{
    public com.torlebex.xxjn.proto.UseItemRequest data = new com.torlebex.xxjn.proto.UseItemRequest();
    /// <summary>
    /// Codes 30 to 33 run without a gap over the four item packets.
    /// </summary>
    public UseItemPacket() { pktType = 30; }
}
public class SellItemPacket : BasePacket
{
    public com.torlebex.xxjn.proto.SellItemRequest data = new com.torlebex.xxjn.proto.SellItemRequest();
    public SellItemPacket() { pktType = 31; }
}
public class UseEnergyPacket : BasePacket
{
    public com.torlebex.xxjn.proto.UseEnergyDrugRequest data = new com.torlebex.xxjn.proto.UseEnergyDrugRequest();
    public UseEnergyPacket() { pktType = 32; }
}
public class EquipStoneTransformPacket : BasePacket
{
    public com.torlebex.xxjn.proto.EquipStoneTransformRequest data = new com.torlebex.xxjn.proto.EquipStoneTransformRequest();
    public EquipStoneTransformPacket() { pktType = 33; }
}
public class AtkEctypePacket : BasePacket
{
    public com.torlebex.xxjn.proto.AtkEctypeRequest data = new com.torlebex.xxjn.proto.AtkEctypeRequest();
    /// <summary>
    /// Codes 61 to 66 run without a gap over the six ectype packets.
    /// </summary>
    public AtkEctypePacket() { pktType = 61; }
}
public class BattleFinishRequestPacket : BasePacket
{
    public com.torlebex.xxjn.proto.BattleFinishRequest data = new com.torlebex.xxjn.proto.BattleFinishRequest();
    public BattleFinishRequestPacket() { pktType = 62; }
}
public class SweepEctypePacket : BasePacket
{
    public com.torlebex.xxjn.proto.SweepEctypeRequest data = new com.torlebex.xxjn.proto.SweepEctypeRequest();
    public SweepEctypePacket() { pktType = 63; }
}
public class RecChapterStarRewardPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RecChapterStarRewardRequest data = new com.torlebex.xxjn.proto.RecChapterStarRewardRequest();
    public RecChapterStarRewardPacket() { pktType = 64; }
}
public class ResetEctypeAtkNumPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ResetEctypeAtkNumRequest data = new com.torlebex.xxjn.proto.ResetEctypeAtkNumRequest();
    public ResetEctypeAtkNumPacket() { pktType = 65; }
}
public class GetEctypeEnemyPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetEctypeEnemyRequest data = new com.torlebex.xxjn.proto.GetEctypeEnemyRequest();
    public GetEctypeEnemyPacket() { pktType = 66; }
}
public class GetArenaMainPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetArenaMainRequest data = new com.torlebex.xxjn.proto.GetArenaMainRequest();
    /// <summary>
    /// Codes 70 to 78 run without a gap over the arena packets.
    /// </summary>
    public GetArenaMainPacket() { pktType = 70; }
}
public class ClearArenaAtkCdPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ClearArenaAtkCdRequest data = new com.torlebex.xxjn.proto.ClearArenaAtkCdRequest();
    public ClearArenaAtkCdPacket() { pktType = 71; }
}
public class GetArenaStorePacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetArenaStoreRequest data = new com.torlebex.xxjn.proto.GetArenaStoreRequest();
    public GetArenaStorePacket() { pktType = 72; }
}
public class AtkArenaPacket : BasePacket
{
    public com.torlebex.xxjn.proto.AtkArenaRequest data = new com.torlebex.xxjn.proto.AtkArenaRequest();
    public AtkArenaPacket() { pktType = 73; }
}
public class BuyArenaStorePacket : BasePacket
{
    public com.torlebex.xxjn.proto.BuyArenaStoreRequest data = new com.torlebex.xxjn.proto.BuyArenaStoreRequest();
    public BuyArenaStorePacket() { pktType = 74; }
}
public class BuyArenaAtkNumPacket : BasePacket
{
    public com.torlebex.xxjn.proto.BuyArenaAtkNumRequest data = new com.torlebex.xxjn.proto.BuyArenaAtkNumRequest();
    public BuyArenaAtkNumPacket() { pktType = 75; }
}
public class GetArenaTitleRewardPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetTitleRewardRequest data = new com.torlebex.xxjn.proto.GetTitleRewardRequest();
    public GetArenaTitleRewardPacket() { pktType = 76; }
}
public class SaveDefMatrixPacket : BasePacket
{
    public com.torlebex.xxjn.proto.SaveDefMatrixRequest data = new com.torlebex.xxjn.proto.SaveDefMatrixRequest();
    public SaveDefMatrixPacket() { pktType = 77; }
}
public class GetArenaEnemyPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetArenaEnemyRequest data = new com.torlebex.xxjn.proto.GetArenaEnemyRequest();
    public GetArenaEnemyPacket() { pktType = 78; }
}
public class GetEventMainPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetEventMainRequest data = new com.torlebex.xxjn.proto.GetEventMainRequest();
    /// <summary>
    /// Codes 80 to 85 run without a gap; OpenBoxPacket at 85 belongs to this run.
    /// </summary>
    public GetEventMainPacket() { pktType = 80; }
}
public class BuyEventDoubleDropNumPacket : BasePacket
{
    public com.torlebex.xxjn.proto.BuyEventDoubleDropNumRequest data = new com.torlebex.xxjn.proto.BuyEventDoubleDropNumRequest();
    public BuyEventDoubleDropNumPacket() { pktType = 81; }
}
public class AtkEventPacket : BasePacket
{
    public com.torlebex.xxjn.proto.AtkEventRequest data = new com.torlebex.xxjn.proto.AtkEventRequest();
    public AtkEventPacket() { pktType = 82; }
}
public class SweepEventPacket : BasePacket
{
    public com.torlebex.xxjn.proto.SweepEventRequest data = new com.torlebex.xxjn.proto.SweepEventRequest();
    public SweepEventPacket() { pktType = 83; }
}
public class GetEventEnemyPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetEventEnemyRequest data = new com.torlebex.xxjn.proto.GetEventEnemyRequest();
    public GetEventEnemyPacket() { pktType = 84; }
}
public class OpenBoxPacket : BasePacket
{
    public com.torlebex.xxjn.proto.OpenBoxRequest data = new com.torlebex.xxjn.proto.OpenBoxRequest();
    public OpenBoxPacket() { pktType = 85; }
}
public class GetTowerMainPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetTowerMainRequest data = new com.torlebex.xxjn.proto.GetTowerMainRequest();
    /// <summary>
    /// Tower codes are 90 to 93 and then 96 to 98; GetCheerListPacket takes 98.
    /// </summary>
    public GetTowerMainPacket() { pktType = 90; }
}
public class AtkTowerPacket : BasePacket
{
    public com.torlebex.xxjn.proto.AtkTowerRequest data = new com.torlebex.xxjn.proto.AtkTowerRequest();
    public AtkTowerPacket() { pktType = 91; }
}
public class RecTowerRewardPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RecTowerRewardRequest data = new com.torlebex.xxjn.proto.RecTowerRewardRequest();
    public RecTowerRewardPacket() { pktType = 92; }
}
public class ResetTowerPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ResetTowerRequest data = new com.torlebex.xxjn.proto.ResetTowerRequest();
    public ResetTowerPacket() { pktType = 93; }
}
public class RecTowerEventPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RecTowerEventRequest data = new com.torlebex.xxjn.proto.RecTowerEventRequest();
    public RecTowerEventPacket() { pktType = 96; }
}
public class GetTowerEnemyPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetTowerEnemyRequest data = new com.torlebex.xxjn.proto.GetTowerEnemyRequest();
    public GetTowerEnemyPacket() { pktType = 97; }
}
public class GetCheerListPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetCheerListRequest data = new com.torlebex.xxjn.proto.GetCheerListRequest();
    public GetCheerListPacket() { pktType = 98; }
}
public class ModifyDifficultyPacket : BasePacket
{
    /// <summary>
    /// With no data field and no parameters, a bare new ModifyDifficultyPacket() is ready to send
    /// as code 99.
    /// </summary>
    public ModifyDifficultyPacket() { pktType = 99; }
}
public class ChangeSoulBattleStatePacket : BasePacket
{
    public com.torlebex.xxjn.proto.ChangeSoulBattleStateRequest data = new com.torlebex.xxjn.proto.ChangeSoulBattleStateRequest();
    /// <summary>
    /// Codes 124 to 127 run without a gap from the soul battle-state packet through the three
    /// expedition packets.
    /// </summary>
    public ChangeSoulBattleStatePacket() { pktType = 124; }
}
public class StartExpeditionPacket : BasePacket
{
    public com.torlebex.xxjn.proto.StartExpeditionRequest data = new com.torlebex.xxjn.proto.StartExpeditionRequest();
    public StartExpeditionPacket() { pktType = 125; }
}
public class CompleteExpeditionPacket : BasePacket
{
    public com.torlebex.xxjn.proto.CompleteExpeditionRequest data = new com.torlebex.xxjn.proto.CompleteExpeditionRequest();
    public CompleteExpeditionPacket() { pktType = 126; }
}
public class CancelExpeditionPacket : BasePacket
{
    public com.torlebex.xxjn.proto.CancelExpeditionRequest data = new com.torlebex.xxjn.proto.CancelExpeditionRequest();
    public CancelExpeditionPacket() { pktType = 127; }
}
public class IosRecharge : BasePacket
{
    public com.torlebex.xxjn.proto.IosRechargeRequest data = new com.torlebex.xxjn.proto.IosRechargeRequest();
    /// <summary>
    /// Code 153 stands alone between the 120s and the dial codes 170 and 171.
    /// </summary>
    public IosRecharge() { pktType = 153; }
}
public class GetDialPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetDialRequest data = new com.torlebex.xxjn.proto.GetDialRequest();
    public GetDialPacket() { pktType = 170; }
}
public class DialPacket : BasePacket
{
    public com.torlebex.xxjn.proto.DialRequest data = new com.torlebex.xxjn.proto.DialRequest();
    /// <summary>
    /// Code 171 is one above GetDialPacket's 170; the diamond dial packets use their own run from
    /// 393.
    /// </summary>
    public DialPacket() { pktType = 171; }
}
public class GetFistInfoPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetFistInfoRequest data = new com.torlebex.xxjn.proto.GetFistInfoRequest();
    /// <summary>
    /// Codes 210 to 214 run without a gap over the five fist packets.
    /// </summary>
    public GetFistInfoPacket() { pktType = 210; }
}
public class MatchFistPacket : BasePacket
{
    public com.torlebex.xxjn.proto.MatchFistRequest data = new com.torlebex.xxjn.proto.MatchFistRequest();
    public MatchFistPacket() { pktType = 211; }
}
public class FistPacket : BasePacket
{
    public com.torlebex.xxjn.proto.FistRequest data = new com.torlebex.xxjn.proto.FistRequest();
    public FistPacket() { pktType = 212; }
}
public class AtkFistPacket : BasePacket
{
    public com.torlebex.xxjn.proto.AtkFistRequest data = new com.torlebex.xxjn.proto.AtkFistRequest();
    public AtkFistPacket() { pktType = 213; }
}
public class GetFistOpenStatePacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetFistOpenStateRequest data = new com.torlebex.xxjn.proto.GetFistOpenStateRequest();
    public GetFistOpenStatePacket() { pktType = 214; }
}
public class BossGetBossMainPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetBossMainRequest data = new com.torlebex.xxjn.proto.GetBossMainRequest();
    /// <summary>
    /// Codes 220 to 230 run without a gap over the Boss classes, with BossStateAndTime last.
    /// </summary>
    public BossGetBossMainPacket() { pktType = 220; }
}
public class BossInspirePacket : BasePacket
{
    public com.torlebex.xxjn.proto.InspireRequest data = new com.torlebex.xxjn.proto.InspireRequest();
    public BossInspirePacket() { pktType = 221; }
}
public class BossPeekPacket : BasePacket
{
    public com.torlebex.xxjn.proto.PeekRequest data = new com.torlebex.xxjn.proto.PeekRequest();
    public BossPeekPacket() { pktType = 222; }
}
public class BossPeekFinishPacket : BasePacket
{
    public com.torlebex.xxjn.proto.PeekFinishRequest data = new com.torlebex.xxjn.proto.PeekFinishRequest();
    public BossPeekFinishPacket() { pktType = 223; }
}
public class BossClearReviveCdPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ClearReviveCdRequest data = new com.torlebex.xxjn.proto.ClearReviveCdRequest();
    public BossClearReviveCdPacket() { pktType = 224; }
}
public class BossAccelerationReviveCdPacket : BasePacket
{
    public com.torlebex.xxjn.proto.AccelerationReviveCdRequest data = new com.torlebex.xxjn.proto.AccelerationReviveCdRequest();
    public BossAccelerationReviveCdPacket() { pktType = 225; }
}
public class BossPickPrizePacket : BasePacket
{
    public com.torlebex.xxjn.proto.PickPrizeRequest data = new com.torlebex.xxjn.proto.PickPrizeRequest();
    public BossPickPrizePacket() { pktType = 226; }
}
public class BossExitPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ExitRequest data = new com.torlebex.xxjn.proto.ExitRequest();
    public BossExitPacket() { pktType = 227; }
}
public class BossPickPrizeReceive : BasePacket
{
    public com.torlebex.xxjn.proto.PickPrizeReceiveRequest data = new com.torlebex.xxjn.proto.PickPrizeReceiveRequest();
    public BossPickPrizeReceive() { pktType = 228; }
}
public class BossRetentionInfo : BasePacket
{
    public com.torlebex.xxjn.proto.GetRetentionInfoRequest data = new com.torlebex.xxjn.proto.GetRetentionInfoRequest();
    public BossRetentionInfo() { pktType = 229; }
}
public class BossStateAndTime : BasePacket
{
    /// <summary>
    /// No data field, so code 230 is the only thing the caller decides.
    /// </summary>
    public BossStateAndTime() { pktType = 230; }
}
public class GuildCreatePacket : BasePacket
{
    public com.torlebex.xxjn.proto.CreateUnionRequest data = new com.torlebex.xxjn.proto.CreateUnionRequest();
    /// <summary>
    /// Codes 240 to 256 run without a gap over the seventeen Guild classes that follow.
    /// </summary>
    public GuildCreatePacket() { pktType = 240; }
}
public class GuildInfoPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetUnionInfoRequest data = new com.torlebex.xxjn.proto.GetUnionInfoRequest();
    public GuildInfoPacket() { pktType = 241; }
}
public class GuildListPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetUnionListRequest data = new com.torlebex.xxjn.proto.GetUnionListRequest();
    public GuildListPacket() { pktType = 242; }
}
public class GuildApplyPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ApplyUnionRequest data = new com.torlebex.xxjn.proto.ApplyUnionRequest();
    public GuildApplyPacket() { pktType = 243; }
}
public class GuildMessagePacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetUnionMessageListRequest data = new com.torlebex.xxjn.proto.GetUnionMessageListRequest();
    public GuildMessagePacket() { pktType = 244; }
}
public class GuildSearchPacket : BasePacket
{
    public com.torlebex.xxjn.proto.SearchUnionRequest data = new com.torlebex.xxjn.proto.SearchUnionRequest();
    public GuildSearchPacket() { pktType = 245; }
}
public class GuildMemberListPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetUnionMemberListRequest data = new com.torlebex.xxjn.proto.GetUnionMemberListRequest();
    public GuildMemberListPacket() { pktType = 246; }
}
public class GuildInvitePacket : BasePacket
{
    public com.torlebex.xxjn.proto.InviteRoleRequest data = new com.torlebex.xxjn.proto.InviteRoleRequest();
    public GuildInvitePacket() { pktType = 247; }
}
public class GuildOperateMemberJobPacket : BasePacket
{
    public com.torlebex.xxjn.proto.OperateMemberJobRequest data = new com.torlebex.xxjn.proto.OperateMemberJobRequest();
    public GuildOperateMemberJobPacket() { pktType = 248; }
}
public class GuildChangeNamePacket : BasePacket
{
    public com.torlebex.xxjn.proto.ChangeUnionNameRequest data = new com.torlebex.xxjn.proto.ChangeUnionNameRequest();
    public GuildChangeNamePacket() { pktType = 249; }
}
public class GuildChangeNoticePacket : BasePacket
{
    public com.torlebex.xxjn.proto.ChangeUnionNoticeRequest data = new com.torlebex.xxjn.proto.ChangeUnionNoticeRequest();
    public GuildChangeNoticePacket() { pktType = 250; }
}
public class GuildChangeJoinRulePacket : BasePacket
{
    public com.torlebex.xxjn.proto.ChangeJoinRuleRequest data = new com.torlebex.xxjn.proto.ChangeJoinRuleRequest();
    public GuildChangeJoinRulePacket() { pktType = 251; }
}
public class GuildDismissPacket : BasePacket
{
    public com.torlebex.xxjn.proto.DismissUnionRequest data = new com.torlebex.xxjn.proto.DismissUnionRequest();
    public GuildDismissPacket() { pktType = 252; }
}
public class GuildHandleApplyPacket : BasePacket
{
    public com.torlebex.xxjn.proto.HandleApplyMessageRequest data = new com.torlebex.xxjn.proto.HandleApplyMessageRequest();
    public GuildHandleApplyPacket() { pktType = 253; }
}
public class GuildMemberDonatePacket : BasePacket
{
    public com.torlebex.xxjn.proto.MemberDonateRequest data = new com.torlebex.xxjn.proto.MemberDonateRequest();
    public GuildMemberDonatePacket() { pktType = 254; }
}
public class GuildRandomListPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetRandomUnionListRequest data = new com.torlebex.xxjn.proto.GetRandomUnionListRequest();
    public GuildRandomListPacket() { pktType = 255; }
}
public class GuildExitPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ExitUnionRequest data = new com.torlebex.xxjn.proto.ExitUnionRequest();
    /// <summary>
    /// Code 256 is written as 00 00 01 00; it is the first code here that needs the third byte.
    /// </summary>
    public GuildExitPacket() { pktType = 256; }
}
public class FriendGetRoleInfoPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetRoleInfoRequest data = new com.torlebex.xxjn.proto.GetRoleInfoRequest();
    /// <summary>
    /// Codes 270 to 277 run without a gap over the eight Friend classes.
    /// </summary>
    public FriendGetRoleInfoPacket() { pktType = 270; }
}
public class FriendAddFriendPacket : BasePacket
{
    public com.torlebex.xxjn.proto.AddFriendRequest data = new com.torlebex.xxjn.proto.AddFriendRequest();
    public FriendAddFriendPacket() { pktType = 271; }
}
public class FriendGetFriendListPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetFriendListRequest data = new com.torlebex.xxjn.proto.GetFriendListRequest();
    public FriendGetFriendListPacket() { pktType = 272; }
}
public class FriendDelFriendPacket : BasePacket
{
    public com.torlebex.xxjn.proto.DelFriendRequest data = new com.torlebex.xxjn.proto.DelFriendRequest();
    public FriendDelFriendPacket() { pktType = 273; }
}
public class FriendGetApplyForFriendListPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetApplyForFriendListRequest data = new com.torlebex.xxjn.proto.GetApplyForFriendListRequest();
    public FriendGetApplyForFriendListPacket() { pktType = 274; }
}
public class FriendPassApplyForFriendPacket : BasePacket
{
    public com.torlebex.xxjn.proto.PassApplyForFriendRequest data = new com.torlebex.xxjn.proto.PassApplyForFriendRequest();
    public FriendPassApplyForFriendPacket() { pktType = 275; }
}
public class FriendGetAddFriendListPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetAddFriendListRequest data = new com.torlebex.xxjn.proto.GetAddFriendListRequest();
    public FriendGetAddFriendListPacket() { pktType = 276; }
}
public class FriendSearchFriendPacket : BasePacket
{
    public com.torlebex.xxjn.proto.SearchFriendRequest data = new com.torlebex.xxjn.proto.SearchFriendRequest();
    public FriendSearchFriendPacket() { pktType = 277; }
}
public class Get_Carnival_Strength_Material_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalGetStrengthMaterialRewardRequest data = new com.torlebex.xxjn.proto.CarnivalGetStrengthMaterialRewardRequest();
    /// <summary>
    /// Code 339 opens the carnival run. After it, each query class and its Reward class take
    /// consecutive codes, from 340/341 up to 352/353.
    /// </summary>
    public Get_Carnival_Strength_Material_Reward_Packet() { pktType = 339; }
}
public class Get_Carnival_Arena_Atk_Num_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalArenaAtkNumRequest data = new com.torlebex.xxjn.proto.CarnivalArenaAtkNumRequest();
    public Get_Carnival_Arena_Atk_Num_Packet() { pktType = 340; }
}
public class Get_Carnival_Arena_Atk_Num_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalArenaAtkNumRewardRequest data = new com.torlebex.xxjn.proto.CarnivalArenaAtkNumRewardRequest();
    public Get_Carnival_Arena_Atk_Num_Reward_Packet() { pktType = 341; }
}
public class Get_Carnival_Arena_Win_Num_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalArenaWinNumRequest data = new com.torlebex.xxjn.proto.CarnivalArenaWinNumRequest();
    public Get_Carnival_Arena_Win_Num_Packet() { pktType = 342; }
}
public class Get_Carnival_Arena_Win_Num_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalArenaWinNumRewardRequest data = new com.torlebex.xxjn.proto.CarnivalArenaWinNumRewardRequest();
    public Get_Carnival_Arena_Win_Num_Reward_Packet() { pktType = 343; }
}
public class Get_Carnival_Arena_Top_Rank_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalArenaTopRankRequest data = new com.torlebex.xxjn.proto.CarnivalArenaTopRankRequest();
    public Get_Carnival_Arena_Top_Rank_Packet() { pktType = 344; }
}
public class Get_Carnival_Arena_Top_Rank_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalArenaTopRankRewardRequest data = new com.torlebex.xxjn.proto.CarnivalArenaTopRankRewardRequest();
    public Get_Carnival_Arena_Top_Rank_Reward_Packet() { pktType = 345; }
}
public class Get_Carnival_Tower_Win_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalTowerWinRequest data = new com.torlebex.xxjn.proto.CarnivalTowerWinRequest();
    public Get_Carnival_Tower_Win_Packet() { pktType = 346; }
}
public class Get_Carnival_Tower_Win_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalTowerWinRewardRequest data = new com.torlebex.xxjn.proto.CarnivalTowerWinRewardRequest();
    public Get_Carnival_Tower_Win_Reward_Packet() { pktType = 347; }
}
public class Get_Carnival_Expedition_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalExpeditionRequest data = new com.torlebex.xxjn.proto.CarnivalExpeditionRequest();
    public Get_Carnival_Expedition_Packet() { pktType = 348; }
}
public class Get_Carnival_Expedition_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalExpeditionRewardRequest data = new com.torlebex.xxjn.proto.CarnivalExpeditionRewardRequest();
    public Get_Carnival_Expedition_Reward_Packet() { pktType = 349; }
}
public class Get_Carnival_Forces_War_Win_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalForcesWarWinRequest data = new com.torlebex.xxjn.proto.CarnivalForcesWarWinRequest();
    public Get_Carnival_Forces_War_Win_Packet() { pktType = 350; }
}
public class Get_Carnival_Forces_War_Win_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalForcesWarWinRewardRequest data = new com.torlebex.xxjn.proto.CarnivalForcesWarWinRewardRequest();
    public Get_Carnival_Forces_War_Win_Reward_Packet() { pktType = 351; }
}
public class Get_Carnival_Final_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalFinalRequest data = new com.torlebex.xxjn.proto.CarnivalFinalRequest();
    public Get_Carnival_Final_Packet() { pktType = 352; }
}
public class Get_Carnival_Final_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalFinalRewardRequest data = new com.torlebex.xxjn.proto.CarnivalFinalRewardRequest();
    public Get_Carnival_Final_Reward_Packet() { pktType = 353; }
}
public class Get_FuLi_Act_State_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.GetFuLiActStateRequest data = new com.torlebex.xxjn.proto.GetFuLiActStateRequest();
    /// <summary>
    /// Codes 354 to 365 cover the welfare, level, seven-day, login, Facebook and comment packets
    /// without a gap.
    /// </summary>
    public Get_FuLi_Act_State_Packet() { pktType = 354; }
}
public class Get_Level_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.GetLevelRewardRequest data = new com.torlebex.xxjn.proto.GetLevelRewardRequest();
    public Get_Level_Reward_Packet() { pktType = 355; }
}
public class Level_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.LevelRewardRequest data = new com.torlebex.xxjn.proto.LevelRewardRequest();
    public Level_Reward_Packet() { pktType = 356; }
}
public class Get_SevenLand_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.GetSevenLandRewardRequest data = new com.torlebex.xxjn.proto.GetSevenLandRewardRequest();
    public Get_SevenLand_Reward_Packet() { pktType = 357; }
}
public class SevenLand_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.SevenLandRewardRequest data = new com.torlebex.xxjn.proto.SevenLandRewardRequest();
    public SevenLand_Reward_Packet() { pktType = 358; }
}
public class Get_Login_Reward_Info_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.GetLoginRewardInfoRequest data = new com.torlebex.xxjn.proto.GetLoginRewardInfoRequest();
    public Get_Login_Reward_Info_Packet() { pktType = 359; }
}
public class Receive_Login_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.ReceiveLoginRewardRequest data = new com.torlebex.xxjn.proto.ReceiveLoginRewardRequest();
    public Receive_Login_Reward_Packet() { pktType = 360; }
}
public class Facebook_Gift_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.FacebookGiftRequest data = new com.torlebex.xxjn.proto.FacebookGiftRequest();
    public Facebook_Gift_Packet() { pktType = 361; }
}
public class Get_Facebook_Gift_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.GetFacebookGiftRequest data = new com.torlebex.xxjn.proto.GetFacebookGiftRequest();
    public Get_Facebook_Gift_Packet() { pktType = 362; }
}
public class XMTFBSharePacket : BasePacket
{
    public com.torlebex.xxjn.proto.DalnotecFbShareRequest data = new com.torlebex.xxjn.proto.DalnotecFbShareRequest();
    public XMTFBSharePacket() { pktType = 363; }
}
public class Get_Comment_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.GetCommentRequest data = new com.torlebex.xxjn.proto.GetCommentRequest();
    public Get_Comment_Packet() { pktType = 364; }
}
public class Get_Comment_Gift_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.GetCommentGiftRequest data = new com.torlebex.xxjn.proto.GetCommentGiftRequest();
    public Get_Comment_Gift_Packet() { pktType = 365; }
}
public class GetActSingleRechargePacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetActSingleRechargeRequest data = new com.torlebex.xxjn.proto.GetActSingleRechargeRequest();
    /// <summary>
    /// Shares GetActSingleRechargeRequest with GetActSingleRechargeDiamondPacket (379); only the
    /// code separates them.
    /// </summary>
    public GetActSingleRechargePacket() { pktType = 366; }
}
public class GetActSingleRechargeRewardPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetActSingleRechargeRewardRequest data = new com.torlebex.xxjn.proto.GetActSingleRechargeRewardRequest();
    /// <summary>
    /// Shares its request type with GetActSingleRechargeRewardDiamondPacket (380), the same pairing
    /// as the query above.
    /// </summary>
    public GetActSingleRechargeRewardPacket() { pktType = 368; }
}
public class GetActContinuousRechargePacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetActContinuousRechargeRequest data = new com.torlebex.xxjn.proto.GetActContinuousRechargeRequest();
    public GetActContinuousRechargePacket() { pktType = 369; }
}
public class GetActContinuousRechargeRewardPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetActContinuousRechargeRwdRequest data = new com.torlebex.xxjn.proto.GetActContinuousRechargeRwdRequest();
    public GetActContinuousRechargeRewardPacket() { pktType = 370; }
}
public class GetActArenaPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetActArenaRequest data = new com.torlebex.xxjn.proto.GetActArenaRequest();
    public GetActArenaPacket() { pktType = 371; }
}
public class GetExclusiveExchangePacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetExclusiveExchangeRequest data = new com.torlebex.xxjn.proto.GetExclusiveExchangeRequest();
    public GetExclusiveExchangePacket() { pktType = 372; }
}
public class GetExclusiveExchangeItemPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ExclusiveExchangeItemRequest data = new com.torlebex.xxjn.proto.ExclusiveExchangeItemRequest();
    public GetExclusiveExchangeItemPacket() { pktType = 373; }
}
public class GetActRechargeRankPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetActRechargeRankRequest data = new com.torlebex.xxjn.proto.GetActRechargeRankRequest();
    public GetActRechargeRankPacket() { pktType = 374; }
}
public class GetActRechargeGiveGaoDaPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetActRechargeGiveGaoDaRequest data = new com.torlebex.xxjn.proto.GetActRechargeGiveGaoDaRequest();
    public GetActRechargeGiveGaoDaPacket() { pktType = 375; }
}
public class GetActRechargeCumulativeServerPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetActRechargeCumulativeServerRequest data = new com.torlebex.xxjn.proto.GetActRechargeCumulativeServerRequest();
    /// <summary>
    /// Code 376 ends this recharge run; the diamond variants continue at 379 and 380.
    /// </summary>
    public GetActRechargeCumulativeServerPacket() { pktType = 376; }
}
public class GetActSingleRechargeDiamondPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetActSingleRechargeRequest data = new com.torlebex.xxjn.proto.GetActSingleRechargeRequest();
    public GetActSingleRechargeDiamondPacket() { pktType = 379; }
}
public class GetActSingleRechargeRewardDiamondPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetActSingleRechargeRewardRequest data = new com.torlebex.xxjn.proto.GetActSingleRechargeRewardRequest();
    public GetActSingleRechargeRewardDiamondPacket() { pktType = 380; }
}
public class CLimitTimeManuPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ManuRequest data = new com.torlebex.xxjn.proto.ManuRequest();
    /// <summary>
    /// Same request type as CManuPacket's 20, sent under code 383.
    /// </summary>
    public CLimitTimeManuPacket() { pktType = 383; }
}
public class CLimitScoreRewardPacket : BasePacket
{
    public com.torlebex.xxjn.proto.SC_LimitManuscoreReward data = new com.torlebex.xxjn.proto.SC_LimitManuscoreReward();
    /// <summary>
    /// Code 384 sits between the limited-time build request at 383 and its query at 385.
    /// </summary>
    public CLimitScoreRewardPacket() { pktType = 384; }
}
public class GetLimitTimeManuPacket : BasePacket
{
    /// <summary>
    /// No data field, so code 385 alone makes up the request.
    /// </summary>
    public GetLimitTimeManuPacket() { pktType = 385; }
}
public class GetDiamondDialPacket : BasePacket
{
    /// <summary>
    /// No data field; code 393 opens the diamond-dial run up to 395.
    /// </summary>
    public GetDiamondDialPacket() { pktType = 393; }
}
public class DiamondDialPacket : BasePacket
{
    public com.torlebex.xxjn.proto.CS_DiamondDial data = new com.torlebex.xxjn.proto.CS_DiamondDial();
    /// <summary>
    /// There is no parameterless constructor, so callers must pass the dial count. For example, new
    /// DiamondDialPacket(10) gives code 394 (00 00 01 8A) with data.num 10.
    /// </summary>
    public DiamondDialPacket(int curDialNum) { pktType = 394; data.num = curDialNum; }
}
public class DiamondDialScoreGetPacket : BasePacket
{
    public com.torlebex.xxjn.proto.CS_DiamondDialScoreGet data = new com.torlebex.xxjn.proto.CS_DiamondDialScoreGet();
    /// <summary>
    /// pos goes into data.pos in the constructor; the code is 395.
    /// </summary>
    public DiamondDialScoreGetPacket(int pos) { pktType = 395; data.pos = pos; }
}
public class GuildGetResWarMainPanelPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetMainRequest data = new com.torlebex.xxjn.proto.GetMainRequest();
    /// <summary>
    /// Codes 400 to 411 run without a gap over the twelve guild war packets.
    /// </summary>
    public GuildGetResWarMainPanelPacket() { pktType = 400; }
}
public class GuildAddDefenceSoulRequestPacket : BasePacket
{
    public com.torlebex.xxjn.proto.AddDefenceSoulRequest data = new com.torlebex.xxjn.proto.AddDefenceSoulRequest();
    public GuildAddDefenceSoulRequestPacket() { pktType = 401; }
}
public class GuildGetDefenceSoulRequestPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetGuildDefenceSoulsRequest data = new com.torlebex.xxjn.proto.GetGuildDefenceSoulsRequest();
    public GuildGetDefenceSoulRequestPacket() { pktType = 402; }
}
public class GuildRemoveDefenceSoulRequestPacket : BasePacket
{
    public com.torlebex.xxjn.proto.CancelDefenceSoulRequest data = new com.torlebex.xxjn.proto.CancelDefenceSoulRequest();
    public GuildRemoveDefenceSoulRequestPacket() { pktType = 403; }
}
public class GuildGetDefenceRewardRequestPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetRewardDefenceSoulRequest data = new com.torlebex.xxjn.proto.GetRewardDefenceSoulRequest();
    public GuildGetDefenceRewardRequestPacket() { pktType = 404; }
}
public class GuildReadyBattleRequestPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ReadyWarResponse data = new com.torlebex.xxjn.proto.ReadyWarResponse();
    public GuildReadyBattleRequestPacket() { pktType = 405; }
}
public class GuildJoinReadyWarRequestPacket : BasePacket
{
    public com.torlebex.xxjn.proto.JoinReadyWarRequest data = new com.torlebex.xxjn.proto.JoinReadyWarRequest();
    public GuildJoinReadyWarRequestPacket() { pktType = 406; }
}
public class GuildLeaveBattleRequestPacket : BasePacket
{
    public com.torlebex.xxjn.proto.LeaveWarRequest data = new com.torlebex.xxjn.proto.LeaveWarRequest();
    public GuildLeaveBattleRequestPacket() { pktType = 407; }
}
public class GuildJoinBattleRequestPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ShowReadyWarRequest data = new com.torlebex.xxjn.proto.ShowReadyWarRequest();
    public GuildJoinBattleRequestPacket() { pktType = 408; }
}
public class GuildReadyStartWarRequestPacket : BasePacket
{
    public com.torlebex.xxjn.proto.StartWarRequest data = new com.torlebex.xxjn.proto.StartWarRequest();
    public GuildReadyStartWarRequestPacket() { pktType = 409; }
}
public class GuildClientLoadedRequestPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ClientLoadedRequest data = new com.torlebex.xxjn.proto.ClientLoadedRequest();
    public GuildClientLoadedRequestPacket() { pktType = 410; }
}
public class GuildSetSoulInPosRequestPacket : BasePacket
{
    public com.torlebex.xxjn.proto.SetSoulInPosRequest data = new com.torlebex.xxjn.proto.SetSoulInPosRequest();
    public GuildSetSoulInPosRequestPacket() { pktType = 411; }
}
public class MilitaryAddMilitaryNumPacket : BasePacket
{
    public com.torlebex.xxjn.proto.AddMilitaryNumRequest data = new com.torlebex.xxjn.proto.AddMilitaryNumRequest();
    /// <summary>
    /// Codes 500 to 507 run without a gap over the forces-war packets; code 500 is written as 00 00
    /// 01 F4. The state they concern is kept in MilitaryManager.
    /// </summary>
    public MilitaryAddMilitaryNumPacket() { pktType = 500; }
}
public class MilitaryGetForcesWarMainPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetForcesWarMainRequest data = new com.torlebex.xxjn.proto.GetForcesWarMainRequest();
    public MilitaryGetForcesWarMainPacket() { pktType = 501; }
}
public class MilitaryGetForcesWarAttackTargetPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetForcesWarAttackTargetRequest data = new com.torlebex.xxjn.proto.GetForcesWarAttackTargetRequest();
    public MilitaryGetForcesWarAttackTargetPacket() { pktType = 502; }
}
public class MilitaryForcesWarAttackPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ForcesWarAttackRequest data = new com.torlebex.xxjn.proto.ForcesWarAttackRequest();
    public MilitaryForcesWarAttackPacket() { pktType = 503; }
}
public class MilitaryForcesWarBattleFinishPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ForcesWarBattleFinishRequest data = new com.torlebex.xxjn.proto.ForcesWarBattleFinishRequest();
    public MilitaryForcesWarBattleFinishPacket() { pktType = 504; }
}
public class MilitaryForcesWarScoreRankRequestPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ForcesWarScoreRankRequest data = new com.torlebex.xxjn.proto.ForcesWarScoreRankRequest();
    public MilitaryForcesWarScoreRankRequestPacket() { pktType = 505; }
}
public class MilitaryBuyMilitaryPacket : BasePacket
{
    public com.torlebex.xxjn.proto.BuyMilitaryNumRequest data = new com.torlebex.xxjn.proto.BuyMilitaryNumRequest();
    public MilitaryBuyMilitaryPacket() { pktType = 506; }
}
public class GetMilitaryEnemyPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetMilitaryEnemyRequest data = new com.torlebex.xxjn.proto.GetMilitaryEnemyRequest();
    public GetMilitaryEnemyPacket() { pktType = 507; }
}
public class MedicalInfosPacket : BasePacket
{
    /// <summary>
    /// No data field; code 600 is written as 00 00 02 58.
    /// </summary>
    public MedicalInfosPacket() { pktType = 600; }
}
public class MedicalAnswer : BasePacket
{
    public com.torlebex.xxjn.proto.CS_UseAnswer data = new com.torlebex.xxjn.proto.CS_UseAnswer();
    public MedicalAnswer() { pktType = 601; }
}
public class MedicalUseItem : BasePacket
{
    public com.torlebex.xxjn.proto.CS_UseItem data = new com.torlebex.xxjn.proto.CS_UseItem();
    /// <summary>
    /// Code 602, written as 00 00 02 5A, is the last in the run from 600.
    /// </summary>
    public MedicalUseItem() { pktType = 602; }
}
