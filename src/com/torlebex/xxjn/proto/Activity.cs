/*
 * Declares the protobuf-net message contracts for the dial, online-gift, activity-state and
 * time-exchange exchanges. The classes hold data only and have no behaviour beyond property
 * access. Each optional scalar lives in a public nullable field wrapped by a property. A null
 * field means the value was never set and never arrived, while the property reads it as zero, or
 * as ACTIVITY_SUCCESS for result fields. Repeated values sit in read-only lists that decoding
 * fills in place. Every class also keeps an extension object, so fields with undeclared tags
 * survive a decode and re-encode.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    /// <summary>
    /// 获取抽奖历史
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetDialResponse")]
    public partial class GetDialResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Every scalar starts null and dialId starts empty, so a fresh instance encodes to zero
        /// bytes until some property gets a nonzero value or the list gets items.
        /// </summary>
        public GetDialResponse() {}
        
        /// <summary>
        /// Stays null until the setter runs or decoding meets tag 1. Test this field to tell absent
        /// from zero, because nums returns 0 in both cases.
        /// </summary>
        public int? _nums;
        /// <summary>
        /// The declared default is 0 and the member is optional, so protobuf-net skips writing a 0.
        /// Setting nums = 0 makes _nums non-null locally, yet the receiver sees no tag 1 and its
        /// _nums stays null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nums", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int nums
        {
            // The null-coalescing read is what turns an absent tag into 0, matching the
            // DefaultValue declared above.
            get { return _nums ?? default(int); }
            set { _nums = value; }
        }
        public int? _login;
        /// <summary>
        /// TwosComplement is a plain varint. A login of 5 takes one byte, but a negative value such
        /// as -1 is sign-extended and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"login", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int login
        {
            get { return _login ?? default(int); }
            set { _login = value; }
        }
        /// <summary>
        /// Same presence rule as the fields above: null when tag 3 was absent or was written as 0.
        /// </summary>
        public int? _charge;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"charge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int charge
        {
            get { return _charge ?? default(int); }
            set { _charge = value; }
        }
        /// <summary>
        /// Created once and never replaced. Decoding appends each tag 4 value, so merging into an
        /// instance that already holds ids leaves the old ids first and the new ones after them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _dialId = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Not marked packed, so each id goes out as its own tag 4 key and varint. Ids 7, 8 and 9
        /// produce three key/value pairs, and an empty list writes nothing at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"dialId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> dialId
        {
            // Getter only, so callers add, remove or clear items instead of assigning a new list;
            // the list is never null.
            get { return _dialId; }
        }
        /// <summary>
        /// Tag 5 follows the same optional int rule. The snake_case wire name affects only the
        /// contract metadata, since the binary form carries just the tag number.
        /// </summary>
        public int? _refresh_num;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"refresh_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int refresh_num
        {
            get { return _refresh_num ?? default(int); }
            set { _refresh_num = value; }
        }
        /// <summary>
        /// Store for fields whose tags this class does not declare. It starts null and stays null
        /// while nothing unknown has been read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible member used by protobuf-net. With createIfMissing true the helper
        /// allocates the store through the ref; with false it hands back the current value, which
        /// may still be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 抽奖
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DialRequest")]
    public partial class DialRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Declares no members, so an instance always encodes to zero bytes unless unknown fields
        /// were kept from an earlier decode.
        /// </summary>
        public DialRequest() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 抽奖
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DialResponse")]
    public partial class DialResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds one optional int at tag 1; an instance with dialId left unset or set to 0 encodes
        /// to zero bytes.
        /// </summary>
        public DialResponse() {}
        
        /// <summary>
        /// Null when tag 1 was absent. A dialId of 0 is never written, so after transport it reads
        /// the same as a missing one.
        /// </summary>
        public int? _dialId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dialId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int dialId
        {
            get { return _dialId ?? default(int); }
            set { _dialId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RecOnlineGiftRequest")]
    public partial class RecOnlineGiftRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Empty message: zero bytes on the wire apart from any retained unknown fields.
        /// </summary>
        public RecOnlineGiftRequest() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RecOnlineGiftResponse")]
    public partial class RecOnlineGiftResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Carries a single optional enum result at tag 1.
        /// </summary>
        public RecOnlineGiftResponse() {}
        /// <summary>
        /// Nullable enum backing field; null means no result was set or decoded.
        /// </summary>
        public ActivityResult? _result;
        /// <summary>
        /// The declared default is ACTIVITY_SUCCESS, so that value is left off the wire. The enum
        /// goes out as its underlying integer varint, so only non-success results add bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
        public ActivityResult result
        {
            // A payload without tag 1 reads as ACTIVITY_SUCCESS, so an empty response means
            // success. After transport, an explicit success and a missing result both leave
            // _result null.
            get { return _result ?? ActivityResult.ACTIVITY_SUCCESS; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetAllActStateRequest")]
    public partial class GetAllActStateRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Empty message: no declared fields, so it encodes to zero bytes unless unknown fields
        /// were retained.
        /// </summary>
        public GetAllActStateRequest() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetAllActStateResponse")]
    public partial class GetAllActStateResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds eighteen optional ints at tags 1 to 18 in declaration order. Each reads 0 when
        /// absent, and with every one at 0 the message encodes to zero bytes.
        /// </summary>
        public GetAllActStateResponse() {}
        
        /// <summary>
        /// Tag 1. Null here means the sender either omitted the field or sent 0; both read as 0.
        /// </summary>
        public int? _Dial;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Dial", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int Dial
        {
            get { return _Dial ?? default(int); }
            set { _Dial = value; }
        }
        /// <summary>
        /// Tag 2, same optional int rule; the capitalised wire name has no effect on the binary
        /// encoding.
        /// </summary>
        public int? _OnlineGift;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"OnlineGift", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int OnlineGift
        {
            get { return _OnlineGift ?? default(int); }
            set { _OnlineGift = value; }
        }
        /// <summary>
        /// Tag 3; a negative value would cost ten bytes because the format is TwosComplement rather
        /// than ZigZag.
        /// </summary>
        public int? _Week;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Week", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int Week
        {
            get { return _Week ?? default(int); }
            set { _Week = value; }
        }
        public int? _TimeExchange;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"TimeExchange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int TimeExchange
        {
            get { return _TimeExchange ?? default(int); }
            set { _TimeExchange = value; }
        }
        /// <summary>
        /// Tag 5. Tags 1 to 15 fit with their wire type in a one-byte key, so each nonzero field
        /// here costs one key byte plus its varint.
        /// </summary>
        public int? _TimeBuy;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"TimeBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int TimeBuy
        {
            get { return _TimeBuy ?? default(int); }
            set { _TimeBuy = value; }
        }
        public int? _GroupBuy;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"GroupBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int GroupBuy
        {
            get { return _GroupBuy ?? default(int); }
            set { _GroupBuy = value; }
        }
        public int? _BuyWithOne;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"BuyWithOne", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int BuyWithOne
        {
            get { return _BuyWithOne ?? default(int); }
            set { _BuyWithOne = value; }
        }
        public int? _RechargeGift;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"RechargeGift", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int RechargeGift
        {
            get { return _RechargeGift ?? default(int); }
            set { _RechargeGift = value; }
        }
        public int? _CostGift;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"CostGift", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int CostGift
        {
            get { return _CostGift ?? default(int); }
            set { _CostGift = value; }
        }
        public int? _RechargeMore;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"RechargeMore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int RechargeMore
        {
            get { return _RechargeMore ?? default(int); }
            set { _RechargeMore = value; }
        }
        /// <summary>
        /// Tag 11; like its neighbours it is optional and never written when 0.
        /// </summary>
        public int? _Arena;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"Arena", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int Arena
        {
            get { return _Arena ?? default(int); }
            set { _Arena = value; }
        }
        public int? _BuildGold;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"BuildGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int BuildGold
        {
            get { return _BuildGold ?? default(int); }
            set { _BuildGold = value; }
        }
        /// <summary>
        /// Tag 13, still in the one-byte key range.
        /// </summary>
        public int? _BuildDiamondSoul;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"BuildDiamondSoul", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int BuildDiamondSoul
        {
            get { return _BuildDiamondSoul ?? default(int); }
            set { _BuildDiamondSoul = value; }
        }
        public int? _BuildDiamondEquip;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"BuildDiamondEquip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int BuildDiamondEquip
        {
            get { return _BuildDiamondEquip ?? default(int); }
            set { _BuildDiamondEquip = value; }
        }
        public int? _BuildRateSoul;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"BuildRateSoul", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int BuildRateSoul
        {
            get { return _BuildRateSoul ?? default(int); }
            set { _BuildRateSoul = value; }
        }
        /// <summary>
        /// Tag 16 is past 15, so its key needs two bytes. A value of 1 here encodes as three bytes
        /// instead of the two used by tags 1 to 15.
        /// </summary>
        public int? _ExclusiveExchange;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"ExclusiveExchange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int ExclusiveExchange
        {
            get { return _ExclusiveExchange ?? default(int); }
            set { _ExclusiveExchange = value; }
        }
        /// <summary>
        /// Tag 17, also a two-byte key.
        /// </summary>
        public int? _UpgradeGift;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"UpgradeGift", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int UpgradeGift
        {
            get { return _UpgradeGift ?? default(int); }
            set { _UpgradeGift = value; }
        }
        /// <summary>
        /// Highest tag in this message. A new field needs an unused number above 18, because
        /// reusing 1 to 18 would change what existing readers decode.
        /// </summary>
        public int? _diamond_dial;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"diamond_dial", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int diamond_dial
        {
            get { return _diamond_dial ?? default(int); }
            set { _diamond_dial = value; }
        }
        /// <summary>
        /// Retains any tags beyond those declared, such as fields a newer sender adds, so
        /// re-encoding does not drop them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetTimeExchangeRequest")]
    public partial class GetTimeExchangeRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Empty message with no declared fields; it encodes to zero bytes unless unknown fields
        /// were retained.
        /// </summary>
        public GetTimeExchangeRequest() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetTimeExchangeResponse")]
    public partial class GetTimeExchangeResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The lists are declared before the scalars, but protobuf-net writes members in tag order:
        /// start (1) and end (2) come before entrys (3) and nums (4). Decoding accepts any order.
        /// </summary>
        public GetTimeExchangeResponse() {}
        /// <summary>
        /// Read-only list; each TimeExchangeItem is written under tag 3 as a length-prefixed nested
        /// message, one per element. Decoding appends to the existing list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TimeExchangeItem> _entrys = new global::System.Collections.Generic.List<TimeExchangeItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"entrys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TimeExchangeItem> entrys
        {
            // Getter only, so the list is never null and is filled in place.
            get { return _entrys; }
        }
            
        /// <summary>
        /// Tag 4 list of RoleNum entries, encoded the same way as entrys: one length-prefixed
        /// nested message per element, appended on decode.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoleNum> _nums = new global::System.Collections.Generic.List<RoleNum>();
        [global::ProtoBuf.ProtoMember(4, Name=@"nums", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleNum> nums
        {
            get { return _nums; }
        }
            
        /// <summary>
        /// Optional int at tag 1; a start of 0 is not written and reads back as 0 with _start null.
        /// </summary>
        public int? _start;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int start
        {
            get { return _start ?? default(int); }
            set { _start = value; }
        }
        /// <summary>
        /// Tag 2, same optional rule as start. The two values are independent fields, and nothing
        /// here checks their order.
        /// </summary>
        public int? _end;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int end
        {
            get { return _end ?? default(int); }
            set { _end = value; }
        }
        /// <summary>
        /// Unknown-field store, created lazily by the helper below.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TimeExchangeItem")]
    public partial class TimeExchangeItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Fifteen optional ints at tags 1 to 15, so every key fits in one byte. An entry with all
        /// fields at 0 is written as an empty nested message, which still adds its tag and a zero
        /// length in the parent.
        /// </summary>
        public TimeExchangeItem() {}
        
        /// <summary>
        /// An int id, while RoleNum, RoleBuy, MultiNum and TimeExchangeItemRequest use a long
        /// entry_id; values above int.MaxValue cannot be held here.
        /// </summary>
        public int? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        public int? _day;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int day
        {
            get { return _day ?? default(int); }
            set { _day = value; }
        }
        /// <summary>
        /// cost1 and cost_num1 are separate optional fields; either can be absent while the other
        /// is present.
        /// </summary>
        public int? _cost1;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cost1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int cost1
        {
            get { return _cost1 ?? default(int); }
            set { _cost1 = value; }
        }
        public int? _cost_num1;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cost_num1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int cost_num1
        {
            get { return _cost_num1 ?? default(int); }
            set { _cost_num1 = value; }
        }
        /// <summary>
        /// Tags 5 and 6 repeat the cost1 and cost_num1 layout of tags 3 and 4.
        /// </summary>
        public int? _cost2;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cost2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int cost2
        {
            get { return _cost2 ?? default(int); }
            set { _cost2 = value; }
        }
        public int? _cost_num2;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"cost_num2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int cost_num2
        {
            get { return _cost_num2 ?? default(int); }
            set { _cost_num2 = value; }
        }
        /// <summary>
        /// Tags 7 to 10 hold the reward fields with the same two-field layout as the costs.
        /// </summary>
        public int? _reward1;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"reward1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int reward1
        {
            get { return _reward1 ?? default(int); }
            set { _reward1 = value; }
        }
        public int? _reward_num1;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"reward_num1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_num1
        {
            get { return _reward_num1 ?? default(int); }
            set { _reward_num1 = value; }
        }
        public int? _reward2;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"reward2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int reward2
        {
            get { return _reward2 ?? default(int); }
            set { _reward2 = value; }
        }
        public int? _reward_num2;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"reward_num2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_num2
        {
            get { return _reward_num2 ?? default(int); }
            set { _reward_num2 = value; }
        }
        /// <summary>
        /// Tags 11 to 14 continue the layout for the equipment cost and reward fields.
        /// </summary>
        public int? _cost_equip1;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"cost_equip1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int cost_equip1
        {
            get { return _cost_equip1 ?? default(int); }
            set { _cost_equip1 = value; }
        }
        public int? _cost_equip_num1;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"cost_equip_num1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int cost_equip_num1
        {
            get { return _cost_equip_num1 ?? default(int); }
            set { _cost_equip_num1 = value; }
        }
        public int? _reward_equip1;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"reward_equip1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_equip1
        {
            get { return _reward_equip1 ?? default(int); }
            set { _reward_equip1 = value; }
        }
        public int? _reward_equip_num1;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"reward_equip_num1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_equip_num1
        {
            get { return _reward_equip_num1 ?? default(int); }
            set { _reward_equip_num1 = value; }
        }
        /// <summary>
        /// Tag 15, the last one-byte key. It reads 0 both when omitted and when sent as 0, since 0
        /// is never written.
        /// </summary>
        public int? _max_num;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"max_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int max_num
        {
            get { return _max_num ?? default(int); }
            set { _max_num = value; }
        }
        /// <summary>
        /// Unknown-field store for this nested message, kept per element of the parent's entrys
        /// list.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoleNum")]
    public partial class RoleNum : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// RoleNum, RoleBuy and MultiNum share one wire shape, a long at tag 1 and an int at tag 2,
        /// so bytes written from one decode unchanged as either of the others.
        /// </summary>
        public RoleNum() {}
        
        /// <summary>
        /// Encoded as an int64 varint. A value such as 3000000000 exceeds int range and needs five
        /// varint bytes, which this long field holds.
        /// </summary>
        public long? _entry_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long entry_id
        {
            get { return _entry_id ?? default(long); }
            set { _entry_id = value; }
        }
        /// <summary>
        /// Optional int at tag 2; null after decoding when the sender had 0.
        /// </summary>
        public int? _num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int num
        {
            get { return _num ?? default(int); }
            set { _num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoleBuy")]
    public partial class RoleBuy : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same two-field layout as RoleNum, with buy at tag 2.
        /// </summary>
        public RoleBuy() {}
        
        public long? _entry_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long entry_id
        {
            get { return _entry_id ?? default(long); }
            set { _entry_id = value; }
        }
        /// <summary>
        /// Optional int at tag 2; a buy of 0 is omitted on the wire and reads back as 0.
        /// </summary>
        public int? _buy;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int buy
        {
            get { return _buy ?? default(int); }
            set { _buy = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MultiNum")]
    public partial class MultiNum : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same layout as RoleNum, including field names; an entry with both values at 0 still
        /// encodes as an empty nested message when listed.
        /// </summary>
        public MultiNum() {}
        
        public long? _entry_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long entry_id
        {
            get { return _entry_id ?? default(long); }
            set { _entry_id = value; }
        }
        public int? _num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int num
        {
            get { return _num ?? default(int); }
            set { _num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TimeExchangeItemRequest")]
    public partial class TimeExchangeItemRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Carries only entry_id. With entry_id at 0 nothing is written, so the request is empty on
        /// the wire and the receiver reads 0.
        /// </summary>
        public TimeExchangeItemRequest() {}
        
        /// <summary>
        /// Long at tag 1, the same type and tag as entry_id in RoleNum.
        /// </summary>
        public long? _entry_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long entry_id
        {
            get { return _entry_id ?? default(long); }
            set { _entry_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TimeExchangeItemResponse")]
    public partial class TimeExchangeItemResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same shape as RecOnlineGiftResponse: one optional ActivityResult at tag 1 that defaults
        /// to ACTIVITY_SUCCESS.
        /// </summary>
        public TimeExchangeItemResponse() {}
        public ActivityResult? _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
        public ActivityResult result
        {
            // Missing tag 1 yields ACTIVITY_SUCCESS, so a zero-byte response decodes as success.
            get { return _result ?? ActivityResult.ACTIVITY_SUCCESS; }
            set { _result = value; }
        }
        /// <summary>
        /// Unknown-field store, null until the helper below creates it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
