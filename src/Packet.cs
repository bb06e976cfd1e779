/// <summary>
/// Defines outgoing request packets as small classes. Each one derives from BasePacket and sets its
/// numeric pktType in a parameterless constructor. Most also carry a public data field that starts
/// as a new, empty request message from the proto namespace. Callers create a packet and fill the
/// members of data before the packet is used as a BasePacket; no class here has other behaviour or
/// shared state. SaveMatrixPacket, GetTwoDiaoluoPacket and GetUpgradeGiftAct have no data field, so
/// only their code is set. Every code in this file is distinct, and a few pairs share one body type
/// and differ only in their code.
/// </summary>
public class SaveMatrixPacket : BasePacket
{
    public SaveMatrixPacket() { pktType = 50; }
}
/// <summary>
/// Equipment requests use codes 51 and 52, next to the 50 of the packet above, which has no body;
/// the one-key equipment variants further down use the 900 range.
/// </summary>
public class DressEquipPacket : BasePacket
{
    /// <summary>
    /// The field initializer runs before the constructor body, so data already holds an empty
    /// request when pktType is set, and a new packet never starts with a null body; callers only
    /// fill its members.
    /// </summary>
    public com.torlebex.xxjn.proto.DressEquipRequest data = new com.torlebex.xxjn.proto.DressEquipRequest();
    /// <summary>
    /// Nothing in these classes checks for clashing codes, so a new packet must take a number that
    /// no other constructor in this file assigns.
    /// </summary>
    public DressEquipPacket() { pktType = 51; }
}

public class UpEquipLvPacket : BasePacket
{
    /// <summary>
    /// The body type matches the class name here, which is not true of every class below; data's
    /// declared type is the one code must fill.
    /// </summary>
    public com.torlebex.xxjn.proto.UpEquipLvRequest data = new com.torlebex.xxjn.proto.UpEquipLvRequest();
    public UpEquipLvPacket() { pktType = 52; }
}

//一键装备
public class OneKeyEquipPacket : BasePacket
{
    /// <summary>
    /// The three one-key classes are declared in the order 900, 902, 901, so declaration order says
    /// nothing about numbering; search by value when checking whether a code is taken.
    /// </summary>
    public com.torlebex.xxjn.proto.OneKeyEquipRequest data = new com.torlebex.xxjn.proto.OneKeyEquipRequest();
    public OneKeyEquipPacket() { pktType = 900; }
}

//一键卸载装备
public class OneKeyRemoveEquipPacket : BasePacket
{
    /// <summary>
    /// The class name says Remove while its body type says Uninstall; callers fill
    /// OneKeyUninstallRequest.
    /// </summary>
    public com.torlebex.xxjn.proto.OneKeyUninstallRequest data = new com.torlebex.xxjn.proto.OneKeyUninstallRequest();
    public OneKeyRemoveEquipPacket() { pktType = 902; }
}

//一键强化装备
public class OneKeyStrengthenPacket : BasePacket
{
    /// <summary>
    /// Code 901 and its one-key body are separate from StrengtheningPacket below, which uses 923
    /// and a different body type.
    /// </summary>
    public com.torlebex.xxjn.proto.OneKeyStrengthenRequest data = new com.torlebex.xxjn.proto.OneKeyStrengthenRequest();
    public OneKeyStrengthenPacket() { pktType = 901; }
}
/// <summary>
/// Codes 920 to 923 form a run of four consecutive values, shared by the three refactor requests
/// and the strengthening request.
/// </summary>
public class RefactorPreparedPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RefactorPreparedRequest data = new com.torlebex.xxjn.proto.RefactorPreparedRequest();
    public RefactorPreparedPacket() { pktType = 920; }
}
public class RefactorPacket : BasePacket
{
    /// <summary>
    /// The prepared, plain and reset refactor requests each have their own body type, so none of
    /// the three can be filled through another's data.
    /// </summary>
    public com.torlebex.xxjn.proto.RefactorRequest data = new com.torlebex.xxjn.proto.RefactorRequest();
    public RefactorPacket() { pktType = 921; }
}
public class RefactorResetPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RefactorResetRequest data = new com.torlebex.xxjn.proto.RefactorResetRequest();
    public RefactorResetPacket() { pktType = 922; }
}
public class StrengtheningPacket : BasePacket
{
    /// <summary>
    /// Not the same request as OneKeyStrengthenPacket: the code and body type both differ, although
    /// the names are close.
    /// </summary>
    public com.torlebex.xxjn.proto.StrengtheningRequest data = new com.torlebex.xxjn.proto.StrengtheningRequest();
    public StrengtheningPacket() { pktType = 923; }
}
/// <summary>
/// Soul requests take code 53 and the run 55 to 58, between the equipment codes above and the ship
/// codes below.
/// </summary>
public class UpSoulLvPacket : BasePacket
{
    public com.torlebex.xxjn.proto.UpSoulLvRequest data = new com.torlebex.xxjn.proto.UpSoulLvRequest();
    public UpSoulLvPacket() { pktType = 53; }
}
public class RemouldSoulPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RemouldSoulRequest data = new com.torlebex.xxjn.proto.RemouldSoulRequest();
    /// <summary>
    /// Like the others in this group, the body is a fresh RemouldSoulRequest per packet instance,
    /// so two packets never share one body.
    /// </summary>
    public RemouldSoulPacket() { pktType = 55; }
}

public class FashionSoulPacket : BasePacket
{
    public com.torlebex.xxjn.proto.FashionSoulRequest data = new com.torlebex.xxjn.proto.FashionSoulRequest();
    /// <summary>
    /// Code 56 pairs with FashionSoulRequest; the class name and body name agree here.
    /// </summary>
    public FashionSoulPacket() { pktType = 56; }
}

public class CreateSoulPacket : BasePacket
{
    public com.torlebex.xxjn.proto.CreateSoulRequest data = new com.torlebex.xxjn.proto.CreateSoulRequest();
    /// <summary>
    /// Code 57; the body is CreateSoulRequest, distinct from CreateShipRequest used by
    /// CreateShipPacket at 103.
    /// </summary>
    public CreateSoulPacket() { pktType = 57; }
}
//元素技能升级
public class SoulSkillUpPacket : BasePacket
{
    public com.torlebex.xxjn.proto.SoulSkillUpRequest data = new com.torlebex.xxjn.proto.SoulSkillUpRequest();
    /// <summary>
    /// Code 58 is the last of the soul run; the carnival soul-skill packets further down use their
    /// own body types and codes.
    /// </summary>
    public SoulSkillUpPacket() { pktType = 58; }
}


//技能升级
public class UpShipSkillPacket : BasePacket
{
    /// <summary>
    /// Ship requests use 101 to 108 with no gaps, one code per class in the order they are
    /// declared.
    /// </summary>
    public com.torlebex.xxjn.proto.UpShipSkillRequest data = new com.torlebex.xxjn.proto.UpShipSkillRequest();
    public UpShipSkillPacket() { pktType = 101; }
}
//解锁插槽
public class UnLockShipSkillSlot : BasePacket
{
    /// <summary>
    /// The class name has no Packet suffix and speaks of a slot, but its body is
    /// UnlockShipSkillFieldRequest.
    /// </summary>
    public com.torlebex.xxjn.proto.UnlockShipSkillFieldRequest data = new com.torlebex.xxjn.proto.UnlockShipSkillFieldRequest();
    public UnLockShipSkillSlot() { pktType = 102; }
}
//武将合成 
public class CreateShipPacket : BasePacket
{
    public com.torlebex.xxjn.proto.CreateShipRequest data = new com.torlebex.xxjn.proto.CreateShipRequest();
    /// <summary>
    /// Code 103; a fresh CreateShipRequest is created for each instance.
    /// </summary>
    public CreateShipPacket() { pktType = 103; }
}
//文将战技装备使用 
public class UseShipskillPacket : BasePacket
{
    public com.torlebex.xxjn.proto.UseShipskillRequest data = new com.torlebex.xxjn.proto.UseShipskillRequest();
    /// <summary>
    /// Code 104 with UseShipskillRequest; note the lower-case s in Shipskill in both class and body
    /// names.
    /// </summary>
    public UseShipskillPacket() { pktType = 104; }
}
//武将升级
public class UpgradeShipPacket : BasePacket
{
    public com.torlebex.xxjn.proto.UpgradeShipRequest data = new com.torlebex.xxjn.proto.UpgradeShipRequest();
    /// <summary>
    /// Code 105; the upgrade body is UpgradeShipRequest.
    /// </summary>
    public UpgradeShipPacket() { pktType = 105; }
}
//武将修复耐久
public class RepairShipDurablePacket : BasePacket
{
    public com.torlebex.xxjn.proto.RepairShipDurableRequest data = new com.torlebex.xxjn.proto.RepairShipDurableRequest();
    /// <summary>
    /// Code 106 with RepairShipDurableRequest as its body.
    /// </summary>
    public RepairShipDurablePacket() { pktType = 106; }
}
//武将装备
public class DressShipEquipPacket : BasePacket
{
    public com.torlebex.xxjn.proto.DressShipEquipRequest data = new com.torlebex.xxjn.proto.DressShipEquipRequest();
    /// <summary>
    /// DressShipEquipPacket at 107 and MakeShipEquipPacket at 108 carry different body types,
    /// though the comments above both classes read the same.
    /// </summary>
    public DressShipEquipPacket() { pktType = 107; }
}
//武将装备
class MakeShipEquipPacket : BasePacket
{
    /// <summary>
    /// The class is declared without an access modifier, which makes it internal, so only code in
    /// the same assembly can create it, unlike the public classes around it.
    /// </summary>
    public com.torlebex.xxjn.proto.MakeShipEquipRequest data = new com.torlebex.xxjn.proto.MakeShipEquipRequest();
    public MakeShipEquipPacket() { pktType = 108; }
}
#region 成就
public class SignInPacket : BasePacket
{
    public com.torlebex.xxjn.proto.SignInRequest data = new com.torlebex.xxjn.proto.SignInRequest();
    /// <summary>
    /// Code 130 sits apart from the 397 to 399 run of the next three classes, though all four share
    /// this region.
    /// </summary>
    public SignInPacket() { pktType = 130; }
}
public class GetyuehuiPacket : BasePacket
{
    /// <summary>
    /// The class name does not match its body; code 397 is paired with AppointmentInfoRequest.
    /// </summary>
    public com.torlebex.xxjn.proto.AppointmentInfoRequest data = new com.torlebex.xxjn.proto.AppointmentInfoRequest();
    public GetyuehuiPacket() { pktType = 397; }
}
public class UsetitemPacket : BasePacket
{
    /// <summary>
    /// Code 398 carries UseIntimacyItemRequest, and the next class at 399 carries
    /// UnLockIntimacyLvRequest, so these two differ in body type as well as code.
    /// </summary>
    public com.torlebex.xxjn.proto.UseIntimacyItemRequest data = new com.torlebex.xxjn.proto.UseIntimacyItemRequest();
    public UsetitemPacket() { pktType = 398; }
}
public class LockitemPacket : BasePacket
{
    public com.torlebex.xxjn.proto.UnLockIntimacyLvRequest data = new com.torlebex.xxjn.proto.UnLockIntimacyLvRequest();
    /// <summary>
    /// Code 399 is the last of the three-value run that starts at 397.
    /// </summary>
    public LockitemPacket() { pktType = 399; }
}
#endregion

#region 商店相关

//获取黑市商店消息
public class GetBlackStorePacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetBlackStoreRequest data = new com.torlebex.xxjn.proto.GetBlackStoreRequest();
    /// <summary>
    /// Query and purchase for this store use the consecutive codes 131 and 132.
    /// </summary>
    public GetBlackStorePacket() { pktType = 131; }
}
//黑市买卖消息
public class BuyBlackStorePacket : BasePacket
{
    public com.torlebex.xxjn.proto.BuyBlackStoreRequest data = new com.torlebex.xxjn.proto.BuyBlackStoreRequest();
    public BuyBlackStorePacket() { pktType = 132; }
}

//成长基金
public class BuyGrowFundPacket : BasePacket
{
    public com.torlebex.xxjn.proto.BuyGrowFundRequest data = new com.torlebex.xxjn.proto.BuyGrowFundRequest();
    /// <summary>
    /// Codes 133 to 135 cover this fund's buy and claim requests; GetGrowUpFundPacket further down
    /// uses 316 and a different body type, so the two must not be swapped.
    /// </summary>
    public BuyGrowFundPacket() { pktType = 133; }
}

public class RecGrowFundPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RecGrowFundRequest data = new com.torlebex.xxjn.proto.RecGrowFundRequest();
    /// <summary>
    /// Code 134 with RecGrowFundRequest.
    /// </summary>
    public RecGrowFundPacket() { pktType = 134; }
}

public class RecGrowLevelPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RecGrowLevelRequest data = new com.torlebex.xxjn.proto.RecGrowLevelRequest();
    /// <summary>
    /// Code 135 with RecGrowLevelRequest, closing the 133 to 135 run.
    /// </summary>
    public RecGrowLevelPacket() { pktType = 135; }
}

//战月卡
public class RecMonthCardPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RecMonthCardRequest data = new com.torlebex.xxjn.proto.RecMonthCardRequest();
    /// <summary>
    /// Code 137 with RecMonthCardRequest; the later week and month card packets use 311 and 312
    /// with other body types.
    /// </summary>
    public RecMonthCardPacket() { pktType = 137; }
}
//领取赠送体力
public class GetFreeEnergyPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetFreeEnergyRequest data = new com.torlebex.xxjn.proto.GetFreeEnergyRequest();
    /// <summary>
    /// Codes 138 and 139 belong to this class and the next, each with its own free-energy body
    /// type.
    /// </summary>
    public GetFreeEnergyPacket() { pktType = 138; }
}
//获取赠送的体力
public class RecFreeEnergyPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RecFreeEnergyRequest data = new com.torlebex.xxjn.proto.RecFreeEnergyRequest();
    /// <summary>
    /// Code 139 with RecFreeEnergyRequest.
    /// </summary>
    public RecFreeEnergyPacket() { pktType = 139; }
}
public class BuyVipStorePacket : BasePacket
{
    public com.torlebex.xxjn.proto.BuyVipGiftRequest data = new com.torlebex.xxjn.proto.BuyVipGiftRequest();
    /// <summary>
    /// Code 121 is paired with BuyVipGiftRequest, a body type whose name differs from the class
    /// name.
    /// </summary>
    public BuyVipStorePacket() { pktType = 121; }
}
//获取宙斯商店信息
public class GetTowerStorePacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetTowerStoreRequest data = new com.torlebex.xxjn.proto.GetTowerStoreRequest();
    /// <summary>
    /// Query 94 and purchase 95 are the lowest codes in this file, and their classes are declared
    /// in the middle of the store region.
    /// </summary>
    public GetTowerStorePacket() { pktType = 94; }
}
//购买宙斯商品
public class BuyTowerStorePacket : BasePacket
{
    public com.torlebex.xxjn.proto.BuyTowerStoreRequest data = new com.torlebex.xxjn.proto.BuyTowerStoreRequest();
    /// <summary>
    /// Code 95 with BuyTowerStoreRequest.
    /// </summary>
    public BuyTowerStorePacket() { pktType = 95; }
}

//获取高达金属商店信息
public class GetGundamMetalStorePacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetMarsStoreRequest data = new com.torlebex.xxjn.proto.GetMarsStoreRequest();
    /// <summary>
    /// The body is GetMarsStoreRequest despite the class name; the matching purchase class, with
    /// code 123, is declared at the end of this region.
    /// </summary>
    public GetGundamMetalStorePacket() { pktType = 122; }
}
public class GetFistStorePacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetFistStoreRequest data = new com.torlebex.xxjn.proto.GetFistStoreRequest();
    /// <summary>
    /// Codes 218 and 219 pair a store query with its purchase.
    /// </summary>
    public GetFistStorePacket() { pktType = 218; }
}
public class BuyFistStorePacket : BasePacket
{
    public com.torlebex.xxjn.proto.BuyFistStoreRequest data = new com.torlebex.xxjn.proto.BuyFistStoreRequest();
    /// <summary>
    /// Code 219 with BuyFistStoreRequest.
    /// </summary>
    public BuyFistStorePacket() { pktType = 219; }
}
public class GetGuildStorePacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetUnionStoreRequest data = new com.torlebex.xxjn.proto.GetUnionStoreRequest();
    /// <summary>
    /// Guild classes here map to Union body types; codes 261 to 263 run consecutively and include
    /// the emblem reset.
    /// </summary>
    public GetGuildStorePacket() { pktType = 261; }
}
public class BuyGuildStorePacket : BasePacket
{
    public com.torlebex.xxjn.proto.BuyUnionStoreRequest data = new com.torlebex.xxjn.proto.BuyUnionStoreRequest();
    /// <summary>
    /// Code 262 with BuyUnionStoreRequest.
    /// </summary>
    public BuyGuildStorePacket() { pktType = 262; }
}
public class ResetUnionEmblemPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ResetUnionEmblemRequest data = new com.torlebex.xxjn.proto.ResetUnionEmblemRequest();
    /// <summary>
    /// Code 263 belongs to the emblem reset, which sits in the store region next to the union store
    /// codes.
    /// </summary>
    public ResetUnionEmblemPacket() { pktType = 263; }
}

//购买高达金属商品
public class BuyGundamMetalStorePacket : BasePacket
{
    public com.torlebex.xxjn.proto.BuyMarsStoreRequest data = new com.torlebex.xxjn.proto.BuyMarsStoreRequest();
    /// <summary>
    /// Code 123 follows the query at 122 numerically even though the two classes are separated in
    /// the file.
    /// </summary>
    public BuyGundamMetalStorePacket() { pktType = 123; }
}

#endregion

#region 邮件
//获取列表
public class GetMailListPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetMailListRequest data = new com.torlebex.xxjn.proto.GetMailListRequest();
    /// <summary>
    /// Mail requests run 110 to 113 in declaration order.
    /// </summary>
    public GetMailListPacket() { pktType = 110; }
}
//读邮件
public class ReadMailPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ReadMailRequest data = new com.torlebex.xxjn.proto.ReadMailRequest();
    /// <summary>
    /// Code 111 with ReadMailRequest.
    /// </summary>
    public ReadMailPacket() { pktType = 111; }
}

//领取奖励
public class RecMailRewardPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RecMailRewardRequest data = new com.torlebex.xxjn.proto.RecMailRewardRequest();
    /// <summary>
    /// Code 112 with RecMailRewardRequest.
    /// </summary>
    public RecMailRewardPacket() { pktType = 112; }
}
//删除无奖励邮件
public class RemoveNoRewardMailPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RemoveNoRewardMailRequest data = new com.torlebex.xxjn.proto.RemoveNoRewardMailRequest();
    /// <summary>
    /// Code 113 with RemoveNoRewardMailRequest.
    /// </summary>
    public RemoveNoRewardMailPacket() { pktType = 113; }
}
#endregion

#region 任务
//获取列表
public class GetTaskListPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetTaskListRequest data = new com.torlebex.xxjn.proto.GetTaskListRequest();
    /// <summary>
    /// Task list and task reward requests use the consecutive codes 140 and 141.
    /// </summary>
    public GetTaskListPacket() { pktType = 140; }
}
//领取任务奖励
public class RecTaskPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RecTaskRequest data = new com.torlebex.xxjn.proto.RecTaskRequest();
    /// <summary>
    /// Code 141 with RecTaskRequest.
    /// </summary>
    public RecTaskPacket() { pktType = 141; }
}
#endregion

#region 排行榜
//排行榜
public class GetTopnPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetTopnRequest data = new com.torlebex.xxjn.proto.GetTopnRequest();
    /// <summary>
    /// Code 160 is used for GetTopnRequest, apart from the two guild ranking requests that follow.
    /// </summary>
    public GetTopnPacket() { pktType = 160; }
}
public class GetGuildLevelRankPacket : BasePacket
{
    public com.torlebex.xxjn.proto.UnionLevelRankRequest data = new com.torlebex.xxjn.proto.UnionLevelRankRequest();
    /// <summary>
    /// The guild ranking classes are declared as 239 then 238; each has its own Union body type.
    /// </summary>
    public GetGuildLevelRankPacket() { pktType = 239; }
}
public class GetGuildRankCrystalPacket : BasePacket
{
    public com.torlebex.xxjn.proto.UnionStealCrystalRankRequest data = new com.torlebex.xxjn.proto.UnionStealCrystalRankRequest();
    /// <summary>
    /// Code 238 with UnionStealCrystalRankRequest.
    /// </summary>
    public GetGuildRankCrystalPacket() { pktType = 238; }
}

#endregion
#region 充值/VIP

//去登录(点击充值按钮)
public class BuyRechargePacket : BasePacket
{
    public com.torlebex.xxjn.proto.BuyRechargeRequest data = new com.torlebex.xxjn.proto.BuyRechargeRequest();
    /// <summary>
    /// Codes in this region run from 150 to 159, except GetTwoDiaoluoPacket, which uses 396.
    /// </summary>
    public BuyRechargePacket() { pktType = 150; }
}

//领取vip首充礼包
public class GetVIPFirstPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetVIPFirstRequest data = new com.torlebex.xxjn.proto.GetVIPFirstRequest();
    /// <summary>
    /// Code 151 with GetVIPFirstRequest.
    /// </summary>
    public GetVIPFirstPacket() { pktType = 151; }
}

//UC SDK请求订单号
public class GetUCSignPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetUcSignRequest data = new com.torlebex.xxjn.proto.GetUcSignRequest();
    /// <summary>
    /// Code 152; the body's type name is spelled GetUcSignRequest, with different casing from the
    /// class name.
    /// </summary>
    public GetUCSignPacket() { pktType = 152; }
}

//QQSDK充值请求
public class QQRechargeRequestPacket : BasePacket
{
    public com.torlebex.xxjn.proto.QQRechargeRequest data = new com.torlebex.xxjn.proto.QQRechargeRequest();
    /// <summary>
    /// Code 154 with QQRechargeRequest.
    /// </summary>
    public QQRechargeRequestPacket() { pktType = 154; }
}

public class GetVivoSignPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetVivoSignRequest data = new com.torlebex.xxjn.proto.GetVivoSignRequest();
    /// <summary>
    /// Code 155 with GetVivoSignRequest.
    /// </summary>
    public GetVivoSignPacket() { pktType = 155; }
}

public class GetTwoDiaoluoPacket : BasePacket
{ 
    /// <summary>
    /// With no data field, this packet carries only code 396, so there is nothing for a caller to
    /// fill.
    /// </summary>
    public GetTwoDiaoluoPacket() { pktType = 396; }
}

//商盟支付请求
public class AmCreateOrderPacket : BasePacket
{
    public com.torlebex.xxjn.proto.AmCreateOrderRequest data = new com.torlebex.xxjn.proto.AmCreateOrderRequest();
    /// <summary>
    /// Code 156 with AmCreateOrderRequest.
    /// </summary>
    public AmCreateOrderPacket() { pktType = 156; }
}

//美汇软支付请求
public class MHRRechargeEntryPacket : BasePacket
{
    public com.torlebex.xxjn.proto.MHRRechargeEntryRequest data = new com.torlebex.xxjn.proto.MHRRechargeEntryRequest();
    /// <summary>
    /// Code 157; class and body share the same MHRRechargeEntry stem.
    /// </summary>
    public MHRRechargeEntryPacket() { pktType = 157; }
}

//Google Play充值
public class RENLEVELRechargePacket : BasePacket
{
    public com.torlebex.xxjn.proto.DalnotecGooglePlayPayInfoRequest data = new com.torlebex.xxjn.proto.DalnotecGooglePlayPayInfoRequest();
    /// <summary>
    /// The class name and the body name differ, but the code 158 and the
    /// DalnotecGooglePlayPayInfoRequest body are what identify this request.
    /// </summary>
    public RENLEVELRechargePacket() { pktType = 158; }
}

//三星直接充值
public class SamSungRechargePacket : BasePacket
{
    /// <summary>
    /// The class name speaks of recharging, but its body is a verify request; code 159 closes this
    /// region's range.
    /// </summary>
    public com.torlebex.xxjn.proto.SamsungVerifyRequest data = new com.torlebex.xxjn.proto.SamsungVerifyRequest();
    public SamSungRechargePacket() { pktType = 159; }
}
#endregion
#region 活动相关

//领取在线礼包
public class OnlineGiftPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RecOnlineGiftRequest data = new com.torlebex.xxjn.proto.RecOnlineGiftRequest();
    /// <summary>
    /// Activity queries and claims begin at 172 and run consecutively to 177 across the next six
    /// classes.
    /// </summary>
    public OnlineGiftPacket() { pktType = 172; }
}

//获取所有的活动状态
public class GetAllActStatePacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetAllActStateRequest data = new com.torlebex.xxjn.proto.GetAllActStateRequest();
    /// <summary>
    /// Code 173 with GetAllActStateRequest.
    /// </summary>
    public GetAllActStatePacket() { pktType = 173; }
}

//获取限时兑换信息
public class GetTimeExchangePacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetTimeExchangeRequest data = new com.torlebex.xxjn.proto.GetTimeExchangeRequest();
    /// <summary>
    /// Code 174 with GetTimeExchangeRequest.
    /// </summary>
    public GetTimeExchangePacket() { pktType = 174; }
}

//限时抢购物品
public class GetTimeExchangeItemPacket : BasePacket
{
    public com.torlebex.xxjn.proto.TimeExchangeItemRequest data = new com.torlebex.xxjn.proto.TimeExchangeItemRequest();
    /// <summary>
    /// The class name starts with Get, but the body is TimeExchangeItemRequest, which is distinct
    /// from the GetTimeExchangeRequest used at 174.
    /// </summary>
    public GetTimeExchangeItemPacket() { pktType = 175; }
}
//获取每日特惠信息
public class GetTimeBuyPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetTimeBuyRequest data = new com.torlebex.xxjn.proto.GetTimeBuyRequest();
    /// <summary>
    /// Code 176 with GetTimeBuyRequest.
    /// </summary>
    public GetTimeBuyPacket() { pktType = 176; }
}
//购买每日特惠
public class GetTimeBuyItemPacket : BasePacket
{
    public com.torlebex.xxjn.proto.TimeBuyItemRequest data = new com.torlebex.xxjn.proto.TimeBuyItemRequest();
    /// <summary>
    /// Code 177 with TimeBuyItemRequest.
    /// </summary>
    public GetTimeBuyItemPacket() { pktType = 177; }
}
//消费礼包
public class GetExpenseGiftPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetCostGiftRequest data = new com.torlebex.xxjn.proto.GetCostGiftRequest();
    /// <summary>
    /// Codes 300 and 301 pair a status query with a single-item claim, and the body types use Cost
    /// where the class names use Expense.
    /// </summary>
    public GetExpenseGiftPacket() { pktType = 300; }
}
public class GetExpenseGiftItemPacket : BasePacket
{
    public com.torlebex.xxjn.proto.CostGiftItemRequest data = new com.torlebex.xxjn.proto.CostGiftItemRequest();
    /// <summary>
    /// Code 301 with CostGiftItemRequest.
    /// </summary>
    public GetExpenseGiftItemPacket() { pktType = 301; }
}

public class GetActBuildPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetActBuildRequest data = new com.torlebex.xxjn.proto.GetActBuildRequest();
    /// <summary>
    /// Code 367 stands alone between the payment-activity range and the diamond variants further
    /// down.
    /// </summary>
    public GetActBuildPacket() { pktType = 367; }
}


//获取所有付费活动的活动状态
public class GetAllPaymentActStatePacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetPaymentActStateRequest data = new com.torlebex.xxjn.proto.GetPaymentActStateRequest();
    /// <summary>
    /// Payment activity codes 302 to 306 follow in declaration order across this class and the next
    /// four.
    /// </summary>
    public GetAllPaymentActStatePacket() { pktType = 302; }
}
//每日累计充值(领取档位奖励)
public class GetDailyRechargeGiftPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetDailyRechargeGiftRequest data = new com.torlebex.xxjn.proto.GetDailyRechargeGiftRequest();
    /// <summary>
    /// Code 303 with GetDailyRechargeGiftRequest, which is a different body type from the
    /// DailyRechargeGiftRequest used at 321 and 382.
    /// </summary>
    public GetDailyRechargeGiftPacket() { pktType = 303; }
}

//获取付费活动：首充礼包
public class GetActPaymentFirstRechargeGiftPacket : BasePacket
{
    public com.torlebex.xxjn.proto.FirstRechargeGiftRequest data = new com.torlebex.xxjn.proto.FirstRechargeGiftRequest();
    /// <summary>
    /// Code 304 with FirstRechargeGiftRequest.
    /// </summary>
    public GetActPaymentFirstRechargeGiftPacket() { pktType = 304; }
}

//获取溢出充值的礼物领取状态
public class GetActPaymentGetOverRechargeGiftPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetOverflowGiftStatusRequest data = new com.torlebex.xxjn.proto.GetOverflowGiftStatusRequest();
    /// <summary>
    /// Code 305 queries status through GetOverflowGiftStatusRequest; the next class, at 306, claims
    /// the gift through OverflowGiftRequest.
    /// </summary>
    public GetActPaymentGetOverRechargeGiftPacket() { pktType = 305; }
}

//领取溢出充值
public class GetActPaymentOverRechargeGiftPacket : BasePacket
{
    public com.torlebex.xxjn.proto.OverflowGiftRequest data = new com.torlebex.xxjn.proto.OverflowGiftRequest();
    /// <summary>
    /// Code 306 with OverflowGiftRequest.
    /// </summary>
    public GetActPaymentOverRechargeGiftPacket() { pktType = 306; }
}
//右上角活动icon:获取所有的充值活动的状态
public class GetAllChargeActivityPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetRechargeActStateRequest data = new com.torlebex.xxjn.proto.GetRechargeActStateRequest();
    /// <summary>
    /// Code 310 with GetRechargeActStateRequest.
    /// </summary>
    public GetAllChargeActivityPacket() { pktType = 310; }
}
public class GetWeekMonthCardState : BasePacket
{
    public com.torlebex.xxjn.proto.GetWeekMonthStatusRequest data = new com.torlebex.xxjn.proto.GetWeekMonthStatusRequest();
    /// <summary>
    /// Codes for card state and card reward are interleaved: 311 and 312 for week and month cards,
    /// and 390 and 391 for the life-long card.
    /// </summary>
    public GetWeekMonthCardState() { pktType = 311; }
}
//终生卡
public class GetLongCardState : BasePacket
{
    public com.torlebex.xxjn.proto.GetlifeLongStatusRequest data = new com.torlebex.xxjn.proto.GetlifeLongStatusRequest();
    /// <summary>
    /// Code 390 with GetlifeLongStatusRequest; note the lower-case l in both body type names for
    /// the life-long card.
    /// </summary>
    public GetLongCardState() { pktType = 390; }
}

//领取月周卡商品
public class GetWeekMonthCardReward : BasePacket
{
    public com.torlebex.xxjn.proto.WeekMonthRequest data = new com.torlebex.xxjn.proto.WeekMonthRequest();
    /// <summary>
    /// Code 312 with WeekMonthRequest.
    /// </summary>
    public GetWeekMonthCardReward() { pktType = 312; }
}

//领取终生卡商品
public class GetLongCardReward : BasePacket
{
    public com.torlebex.xxjn.proto.lifeLongRequest data = new com.torlebex.xxjn.proto.lifeLongRequest();
    /// <summary>
    /// Code 391 with lifeLongRequest.
    /// </summary>
    public GetLongCardReward() { pktType = 391; }
}

//升级有礼
public class GetUpgradeGiftAct : BasePacket
{
    /// <summary>
    /// Like the other packets without a body, this one sends only code 392, with nothing for a
    /// caller to fill.
    /// </summary>
    public GetUpgradeGiftAct() { pktType = 392; }
}

//获取VIP
public class GetVIPRechargeGiftStatesPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetVIPRechargeGiftStatusRequest data = new com.torlebex.xxjn.proto.GetVIPRechargeGiftStatusRequest();
    /// <summary>
    /// VIP status and claim use 313 and 314.
    /// </summary>
    public GetVIPRechargeGiftStatesPacket() { pktType = 313; }
}
//领取VIP礼包
public class GetVipRechargeGiftPacket : BasePacket
{
    public com.torlebex.xxjn.proto.VipRechargeGiftRequest data = new com.torlebex.xxjn.proto.VipRechargeGiftRequest();
    /// <summary>
    /// Code 314 with VipRechargeGiftRequest.
    /// </summary>
    public GetVipRechargeGiftPacket() { pktType = 314; }
}

//获取成长基金状态
public class GetGrowUpFundStatesPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetGrowUpFundStatusRequest data = new com.torlebex.xxjn.proto.GetGrowUpFundStatusRequest();
    /// <summary>
    /// Codes 315 and 316 are the status and claim for GrowUpFund; they are separate from the 133 to
    /// 135 fund codes in the store region.
    /// </summary>
    public GetGrowUpFundStatesPacket() { pktType = 315; }
}
//领取成长基金
public class GetGrowUpFundPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GrowUpFundRequest data = new com.torlebex.xxjn.proto.GrowUpFundRequest();
    /// <summary>
    /// Code 316 with GrowUpFundRequest.
    /// </summary>
    public GetGrowUpFundPacket() { pktType = 316; }
}
//幸运礼包
public class GetLuckPackageStatusPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetLuckPackageStatusRequest data = new com.torlebex.xxjn.proto.GetLuckPackageStatusRequest();
    /// <summary>
    /// Codes 317 to 319 cover status, discount and claim for this gift, each with its own body
    /// type.
    /// </summary>
    public GetLuckPackageStatusPacket() { pktType = 317; }
}
//幸运打折
public class GetLuckDiamondPacket : BasePacket
{
    public com.torlebex.xxjn.proto.LuckDiamondRequest data = new com.torlebex.xxjn.proto.LuckDiamondRequest();
    /// <summary>
    /// Code 318 with LuckDiamondRequest.
    /// </summary>
    public GetLuckDiamondPacket() { pktType = 318; }
}
//领取幸运礼包
public class GetLuckPackagePacket : BasePacket
{
    public com.torlebex.xxjn.proto.LuckPackageRequest data = new com.torlebex.xxjn.proto.LuckPackageRequest();
    /// <summary>
    /// Code 319 with LuckPackageRequest.
    /// </summary>
    public GetLuckPackagePacket() { pktType = 319; }
}
//冲多少送多少礼包
public class GetRechargeGiftPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetRechargeGiftRequest data = new com.torlebex.xxjn.proto.GetRechargeGiftRequest();
    /// <summary>
    /// Shares GetRechargeGiftRequest with the Diamond class below; only 178 versus 377 separates
    /// the two, so swapping the codes swaps the requests.
    /// </summary>
    public GetRechargeGiftPacket() { pktType = 178; }
}
public class GetRechargeGiftDiamondPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetRechargeGiftRequest data = new com.torlebex.xxjn.proto.GetRechargeGiftRequest();
    /// <summary>
    /// The diamond variant reuses the body type of code 178 and differs only by code 377.
    /// </summary>
    public GetRechargeGiftDiamondPacket() { pktType = 377; }
}
//某种冲多少送多少礼包
public class GetRechargeGiftItemPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RechargeGiftItemRequest data = new com.torlebex.xxjn.proto.RechargeGiftItemRequest();
    /// <summary>
    /// Paired the same way as above: 179 and 378 carry the same RechargeGiftItemRequest body.
    /// </summary>
    public GetRechargeGiftItemPacket() { pktType = 179; }
}
public class GetRechargeGiftItemDiamondPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RechargeGiftItemRequest data = new com.torlebex.xxjn.proto.RechargeGiftItemRequest();
    /// <summary>
    /// Code 378 is the diamond counterpart of 179.
    /// </summary>
    public GetRechargeGiftItemDiamondPacket() { pktType = 378; }
}
//获取每日累计充值状态
public class GetDailyRechargeStatePacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetDailyTotalRechargeGiftResponse data = new com.torlebex.xxjn.proto.GetDailyTotalRechargeGiftResponse();
    /// <summary>
    /// Both this class and the Diamond class below hold the same body type, at codes 320 and 381.
    /// </summary>
    public GetDailyRechargeStatePacket() { pktType = 320; }
}
public class GetDailyRechargeStateDiamondPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetDailyTotalRechargeGiftResponse data = new com.torlebex.xxjn.proto.GetDailyTotalRechargeGiftResponse();
    /// <summary>
    /// Code 381 is the diamond counterpart of 320.
    /// </summary>
    public GetDailyRechargeStateDiamondPacket() { pktType = 381; }
}
//每日累计充值
public class GetDailyRechargeRewardPacket : BasePacket
{
    public com.torlebex.xxjn.proto.DailyRechargeGiftRequest data = new com.torlebex.xxjn.proto.DailyRechargeGiftRequest();
    /// <summary>
    /// Codes 321 and 382 share DailyRechargeGiftRequest; the code alone tells them apart.
    /// </summary>
    public GetDailyRechargeRewardPacket() { pktType = 321; }
}
public class GetDailyRechargeRewardDiamondPacket : BasePacket
{
    public com.torlebex.xxjn.proto.DailyRechargeGiftRequest data = new com.torlebex.xxjn.proto.DailyRechargeGiftRequest();
    /// <summary>
    /// Code 382 is the diamond counterpart of 321.
    /// </summary>
    public GetDailyRechargeRewardDiamondPacket() { pktType = 382; }
}
//嘉年华活兑奖--武娘等级
public class Get_Carnival_Role_Level_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalRoleLevelRequest data = new com.torlebex.xxjn.proto.CarnivalRoleLevelRequest();
    /// <summary>
    /// Carnival codes run 322 to 337 in pairs: each even code, such as 322, carries a query body,
    /// and the odd code after it, such as 323, carries the matching single-item reward body.
    /// </summary>
    public Get_Carnival_Role_Level_Packet() { pktType = 322; }
}
//嘉年华兑奖--武娘等级单项领取
public class Get_Carnival_Role_Level_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalRoleLevelRewardRequest data = new com.torlebex.xxjn.proto.CarnivalRoleLevelRewardRequest();
    /// <summary>
    /// Code 323 is the reward half of the pair that starts at 322.
    /// </summary>
    public Get_Carnival_Role_Level_Reward_Packet() { pktType = 323; }
}
//嘉年华兑奖--普通副本
public class Get_Carnival_Ectype_Pass_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalEctypePassRequest data = new com.torlebex.xxjn.proto.CarnivalEctypePassRequest();
    /// <summary>
    /// Pair 324 and 325 follows the same query-then-reward pattern.
    /// </summary>
    public Get_Carnival_Ectype_Pass_Packet() { pktType = 324; }
}
//嘉年华兑奖--普通副本单项领取
public class Get_Carnival_Ectype_Pass_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalEctypePassRewardRequest data = new com.torlebex.xxjn.proto.CarnivalEctypePassRewardRequest();
    /// <summary>
    /// Code 325 with CarnivalEctypePassRewardRequest.
    /// </summary>
    public Get_Carnival_Ectype_Pass_Reward_Packet() { pktType = 325; }
}
//嘉年华兑奖--困难副本
public class Get_Carnival_Hard_Ectype_Pass_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalHardEctypePassRequest data = new com.torlebex.xxjn.proto.CarnivalHardEctypePassRequest();
    /// <summary>
    /// Pair 326 and 327 is for the hard variant; its body types differ from those of 324 and 325.
    /// </summary>
    public Get_Carnival_Hard_Ectype_Pass_Packet() { pktType = 326; }
}
//嘉年华兑奖--困难副本单项领取
public class Get_Carnival_Hard_Ectype_Pass_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalHardEctypePassRewardRequest data = new com.torlebex.xxjn.proto.CarnivalHardEctypePassRewardRequest();
    /// <summary>
    /// Code 327 with CarnivalHardEctypePassRewardRequest.
    /// </summary>
    public Get_Carnival_Hard_Ectype_Pass_Reward_Packet() { pktType = 327; }
}
//嘉年华兑奖--英雄技能解锁
public class Get_Carnival_Soul_Skill_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalSoulSkillUnlockRequest data = new com.torlebex.xxjn.proto.CarnivalSoulSkillUnlockRequest();
    /// <summary>
    /// Pair 328 and 329 uses the unlock body types.
    /// </summary>
    public Get_Carnival_Soul_Skill_Packet() { pktType = 328; }
}
//嘉年华兑奖--英雄技能解锁单项领取
public class Get_Carnival_Soul_Skill_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalSoulSkillUnlockRewardRequest data = new com.torlebex.xxjn.proto.CarnivalSoulSkillUnlockRewardRequest();
    /// <summary>
    /// Code 329 with CarnivalSoulSkillUnlockRewardRequest.
    /// </summary>
    public Get_Carnival_Soul_Skill_Reward_Packet() { pktType = 329; }
}
//嘉年华兑奖--英雄技能升级
public class Get_Carnival_Soul_Skill_UP_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalSoulSkillUpRequest data = new com.torlebex.xxjn.proto.CarnivalSoulSkillUpRequest();
    /// <summary>
    /// Pair 330 and 331 uses the skill-up body types.
    /// </summary>
    public Get_Carnival_Soul_Skill_UP_Packet() { pktType = 330; }
}
//嘉年华兑奖--英雄技能升级单项领取
public class Get_Carnival_Soul_Skill_UP_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalSoulSkillUpRequestRewardRequest data = new com.torlebex.xxjn.proto.CarnivalSoulSkillUpRequestRewardRequest();
    /// <summary>
    /// The body type name repeats Request in the middle, as
    /// CarnivalSoulSkillUpRequestRewardRequest; code 331 is its reward half.
    /// </summary>
    public Get_Carnival_Soul_Skill_UP_Reward_Packet() { pktType = 331; }
}
//嘉年华兑奖--英雄品质
public class Get_Carnival_Soul_Quality_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalSoulQualityRequest data = new com.torlebex.xxjn.proto.CarnivalSoulQualityRequest();
    /// <summary>
    /// Pair 332 and 333 uses the soul quality body types.
    /// </summary>
    public Get_Carnival_Soul_Quality_Packet() { pktType = 332; }
}
//嘉年华兑奖--英雄品质单项领取
public class Get_Carnival_Soul_Quality_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalSoulQualityRewardRequest data = new com.torlebex.xxjn.proto.CarnivalSoulQualityRewardRequest();
    /// <summary>
    /// Code 333 with CarnivalSoulQualityRewardRequest.
    /// </summary>
    public Get_Carnival_Soul_Quality_Reward_Packet() { pktType = 333; }
}
//嘉年华兑奖--装备品质
public class Get_Carnival_Equip_Quality_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalEquipQualityRequest data = new com.torlebex.xxjn.proto.CarnivalEquipQualityRequest();
    /// <summary>
    /// Pair 334 and 335 uses the equipment quality body types.
    /// </summary>
    public Get_Carnival_Equip_Quality_Packet() { pktType = 334; }
}
//嘉年华兑奖--装备品质单项领取
public class Get_Carnival_Equip_Quality_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalEquipQualityRewardRequest data = new com.torlebex.xxjn.proto.CarnivalEquipQualityRewardRequest();
    /// <summary>
    /// Code 335 with CarnivalEquipQualityRewardRequest.
    /// </summary>
    public Get_Carnival_Equip_Quality_Reward_Packet() { pktType = 335; }
}
//嘉年华兑奖--装备强化
public class Get_Carnival_Equip_Strength_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalEquipStrengthRequest data = new com.torlebex.xxjn.proto.CarnivalEquipStrengthRequest();
    /// <summary>
    /// Pair 336 and 337 closes the paired carnival run.
    /// </summary>
    public Get_Carnival_Equip_Strength_Packet() { pktType = 336; }
}
//嘉年华兑奖--装备强化单项领取
public class Get_Carnival_Equip_Strength_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalEquipStrengthRewardRequest data = new com.torlebex.xxjn.proto.CarnivalEquipStrengthRewardRequest();
    /// <summary>
    /// Code 337 with CarnivalEquipStrengthRewardRequest.
    /// </summary>
    public Get_Carnival_Equip_Strength_Reward_Packet() { pktType = 337; }
}
//获取活动：强化材料
public class Get_Carnival_Strength_Material_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalGetStrengthMaterialRequest data = new com.torlebex.xxjn.proto.CarnivalGetStrengthMaterialRequest();
    /// <summary>
    /// Code 338 follows the pairs but has no reward partner in this file; its body is
    /// CarnivalGetStrengthMaterialRequest.
    /// </summary>
    public Get_Carnival_Strength_Material_Packet() { pktType = 338; }
}
#endregion
