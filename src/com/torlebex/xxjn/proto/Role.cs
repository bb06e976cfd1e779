/*
 * Defines the protobuf-net contracts for the player role: the Roler snapshot of account flags and
 * records, the request and response that carry it, a head-frame list query, code redemption, and a
 * cache request. RoleResponse wraps a Roler together with a creation time and a message list, so
 * the snapshot reaches callers through roler, which can be null. Integer flags keep a nullable
 * backing field and read as 0 when absent, strings read as empty, and nested messages stay null
 * until they are sent or assigned. Each class keeps unknown wire fields in an extension slot, so
 * fields added by a peer survive a decode and re-encode.
 */
namespace com.torlebex.xxjn.proto
{
    using ProtoBuf;
    using System;
    
    
    /// <summary>
    /// Declares tags 1, 10, 11, 13, 14 and 16 through 29. Numbers 2 to 9, 12 and 15 are not
    /// declared, so a peer sending them has those values kept in the extension slot.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"Roler")]
    public class Roler : global::ProtoBuf.IExtensible
    {
        public Roler() {}
        
        /// <summary>
        /// Encoded as a varint of the 64-bit value. An id of 0 equals the default, so it is not
        /// written and decodes as a null _rolerId.
        /// </summary>
        public long? _rolerId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"rolerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long rolerId
        {
            get { return _rolerId ?? default(long); }
            set { _rolerId = value; }
        }

        /// <summary>
        /// A missing count and a count of 0 both read as 0. Only the backing field can tell them
        /// apart.
        /// </summary>
        public int? _soulGrids;
        /// <summary>
        /// <para xml:lang="zh">剩余多少个格子可以用来竞技堂（尚未开发）</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"soulGrids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int soulGrids
        {
            get { return _soulGrids ?? default(int); }
            set { _soulGrids = value; }
        }
        
        /// <summary>
        /// Kept as one opaque string; this class does no parsing, so the record's layout is known
        /// only to the code that writes and reads it. A missing value reads as "".
        /// </summary>
        public string _chapterStarRec;
        /// <summary>
        /// <para xml:lang="zh">第几章”:future[max_star-num|1,2,3]，比如"1" : [3, 2, 3] 代表第一章，领取了1,2,3个宝箱</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"chapterStarRec", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string chapterStarRec
        {
            get { return _chapterStarRec ?? ""; }
            set { _chapterStarRec = value; }
        }

        /// <summary>
        /// The setter stores any int, so values other than the two listed are kept unchanged. A
        /// missing field reads as 0, the same as not bought.
        /// </summary>
        public int? _growFundBought;
        /// <summary>
        /// <para xml:lang="zh">是否购买了成长基金1：购买0：未购买</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"growFundBought", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int growFundBought
        {
            get { return _growFundBought ?? default(int); }
            set { _growFundBought = value; }
        }
        
        /// <summary>
        /// Typed as a string, although its note lists 0 and 1. The class does not interpret it, and
        /// an empty string is not written because it equals the default.
        /// </summary>
        public string _growFundRec;
        /// <summary>
        /// <para xml:lang="zh">0：没领1：领了</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"growFundRec", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string growFundRec
        {
            get { return _growFundRec ?? ""; }
            set { _growFundRec = value; }
        }

        /// <summary>
        /// Holds the purchase record as free text. Any separator or entry format is decided outside
        /// this class, and the value reads as "" when absent.
        /// </summary>
        public string _vipGiftBought;
        /// <summary>
        /// <para xml:lang="zh">vip礼包购买记录 rewardNo1-1 rewardNo1-2 rewardNo2-1</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"vipGiftBought", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string vipGiftBought
        {
            get { return _vipGiftBought ?? ""; }
            set { _vipGiftBought = value; }
        }
        
        /// <summary>
        /// A step of 0 is indistinguishable from a missing step through the property, since both
        /// read as 0.
        /// </summary>
        public int? _guideStep;
        /// <summary>
        /// <para xml:lang="zh">引导步骤</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"guideStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int guideStep
        {
            get { return _guideStep ?? default(int); }
            set { _guideStep = value; }
        }
        
        /// <summary>
        /// An integer flag read through the same null-to-0 fallback as the others. Only
        /// _is_first_recharge shows whether the server sent it.
        /// </summary>
        public int? _is_first_recharge;
        [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"is_first_recharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int is_first_recharge
        {
            get { return _is_first_recharge ?? default(int); }
            set { _is_first_recharge = value; }
        }
        
        /// <summary>
        /// A missing value reads as 0. Since 0 equals the default, a sender's 0 is not written
        /// either.
        /// </summary>
        public int? _first_recharge_gift;
        [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name=@"first_recharge_gift", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int first_recharge_gift
        {
            get { return _first_recharge_gift ?? default(int); }
            set { _first_recharge_gift = value; }
        }
        
        public int? _is_have_payment_activity;
        /// <summary>
        /// <para xml:lang="zh">是否有付费充值活动</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"is_have_payment_activity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int is_have_payment_activity
        {
            get { return _is_have_payment_activity ?? default(int); }
            set { _is_have_payment_activity = value; }
        }
        
        /// <summary>
        /// Readonly and never null; with no notices it is an empty list. protobuf-net appends
        /// decoded items, so merging into an instance that already holds notices keeps the old
        /// entries too.
        /// </summary>
        private readonly global::System.Collections.Generic.List<com.torlebex.xxjn.proto.NotifyActivity> _activity = new global::System.Collections.Generic.List<com.torlebex.xxjn.proto.NotifyActivity>();
        /// <summary>
        /// <para xml:lang="zh">活动通知</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(21, Name=@"activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<com.torlebex.xxjn.proto.NotifyActivity> activity
        {
            get { return _activity; }
        }
  
        /// <summary>
        /// An integer flag using the null-to-0 fallback; any int value is stored as given.
        /// </summary>
        public int? _is_overflow_gift;
        /// <summary>
        /// <para xml:lang="zh">是否有超过32邦定红点</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name=@"is_overflow_gift", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int is_overflow_gift
        {
            get { return _is_overflow_gift ?? default(int); }
            set { _is_overflow_gift = value; }
        }
        
        /// <summary>
        /// Unlike the integer flags there is no fallback: this stays null until sent or assigned,
        /// and null matches the DefaultValue, so it is not written. Check it for null before
        /// reading its contents.
        /// </summary>
        private com.torlebex.xxjn.proto.NotifyOperationActivity _is_open_operation_activity = null;
        /// <summary>
        /// <para xml:lang="zh">运营服活动标记</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name=@"is_open_operation_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public com.torlebex.xxjn.proto.NotifyOperationActivity is_open_operation_activity
        {
            // Returns the held reference, so edits through it change this Roler.
            get { return _is_open_operation_activity; }
            set { _is_open_operation_activity = value; }
        }
        
        /// <summary>
        /// This and the following flags up to tag 29 all share one pattern. An absent value reads
        /// as 0 and is indistinguishable from a sent 0, since 0 is not written.
        /// </summary>
        public int? _is_recharge_gift_open;
        /// <summary>
        /// <para xml:lang="zh">充值有礼活动是否开启</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name=@"is_recharge_gift_open", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int is_recharge_gift_open
        {
            get { return _is_recharge_gift_open ?? default(int); }
            set { _is_recharge_gift_open = value; }
        }
        
        /// <summary>
        /// Tag 25; its presence shows only through _is_upgrade_gift.
        /// </summary>
        public int? _is_upgrade_gift;
        /// <summary>
        /// <para xml:lang="zh">招财猫升级有礼是否开启</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name=@"is_upgrade_gift", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int is_upgrade_gift
        {
            get { return _is_upgrade_gift ?? default(int); }
            set { _is_upgrade_gift = value; }
        }
        
        /// <summary>
        /// Tag 26; it reads as 0 when the server omits it.
        /// </summary>
        public int? _is_time_build;
        /// <summary>
        /// <para xml:lang="zh">时空建造是否开启</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name=@"is_time_build", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int is_time_build
        {
            get { return _is_time_build ?? default(int); }
            set { _is_time_build = value; }
        }
        
        /// <summary>
        /// Tag 27; the setter stores whatever int is given.
        /// </summary>
        public int? _is_double_reward;
        /// <summary>
        /// <para xml:lang="zh">双倍奖励是否开启</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = false, Name=@"is_double_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int is_double_reward
        {
            get { return _is_double_reward ?? default(int); }
            set { _is_double_reward = value; }
        }
        
        /// <summary>
        /// Tag 28; an explicit 0 and an omitted value decode alike.
        /// </summary>
        public int? _is_diamond_dial;
        /// <summary>
        /// <para xml:lang="zh">钻石转盘是否开启</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(28, IsRequired = false, Name=@"is_diamond_dial", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int is_diamond_dial
        {
            get { return _is_diamond_dial ?? default(int); }
            set { _is_diamond_dial = value; }
        }
        
        /// <summary>
        /// Tag 29 is the highest number declared in Roler.
        /// </summary>
        public int? _is_time_exchange;
        /// <summary>
        /// <para xml:lang="zh">时空兑换是否开启</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(29, IsRequired = false, Name=@"is_time_exchange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int is_time_exchange
        {
            get { return _is_time_exchange ?? default(int); }
            set { _is_time_exchange = value; }
        }
        /// <summary>
        /// Lets Roler keep fields it does not declare, including any of the unused numbers, across
        /// a decode and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, ProtoContract(Name=@"RoleRequest")]
    public class RoleRequest : global::ProtoBuf.IExtensible
    {
        public RoleRequest() {}
        
        /// <summary>
        /// A role id of 0 is not written because it equals the default, so the receiver sees no tag
        /// 1 at all.
        /// </summary>
        public long? _rolerId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"rolerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long rolerId
        {
            get { return _rolerId ?? default(long); }
            set { _rolerId = value; }
        }
        
        /// <summary>
        /// An empty device string is skipped on the wire, and null also reads back as "" through
        /// device.
        /// </summary>
        public string _device;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string device
        {
            get { return _device ?? ""; }
            set { _device = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, ProtoContract(Name=@"RoleResponse")]
    public class RoleResponse : global::ProtoBuf.IExtensible
    {
        public RoleResponse() {}
        
        /// <summary>
        /// Null until the field arrives, so a response without tag 1 gives a null roler. Check it
        /// before reading any flag.
        /// </summary>
        private com.torlebex.xxjn.proto.Roler _roler = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"roler", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public com.torlebex.xxjn.proto.Roler roler
        {
            get { return _roler; }
            set { _roler = value; }
        }
  
        /// <summary>
        /// Held as a 32-bit int, so it can carry values only up to 2147483647. A missing value
        /// reads as 0.
        /// </summary>
        public int? _role_create_time;
        /// <summary>
        /// <para xml:lang="zh">创号时间</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"role_create_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int role_create_time
        {
            get { return _role_create_time ?? default(int); }
            set { _role_create_time = value; }
        }
        
        /// <summary>
        /// Readonly and never null; it is empty when no messages arrive, and on a merge decoded
        /// messages are appended to existing ones.
        /// </summary>
        private readonly global::System.Collections.Generic.List<com.torlebex.xxjn.proto.Message> _msg_lst = new global::System.Collections.Generic.List<com.torlebex.xxjn.proto.Message>();
        /// <summary>
        /// <para xml:lang="zh">消息系统（浮窗，聊天窗)</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"msg_lst", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<com.torlebex.xxjn.proto.Message> msg_lst
        {
            get { return _msg_lst; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Has no members, so it encodes to an empty payload; the message type alone makes the request.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"GetHeadframesRequest")]
    public class GetHeadframesRequest : global::ProtoBuf.IExtensible
    {
        public GetHeadframesRequest() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// <para xml:lang="zh">个人信息界面获取头像、头像框请求返回</para>
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"GetHeadframesResponse")]
    public class GetHeadframesResponse : global::ProtoBuf.IExtensible
    {
        public GetHeadframesResponse() {}
        
        /// <summary>
        /// A single list of TaskUnit entries for this reply. It is readonly, is empty when nothing
        /// is sent, and appends on decode.
        /// </summary>
        private readonly global::System.Collections.Generic.List<com.torlebex.xxjn.proto.TaskUnit> _unit = new global::System.Collections.Generic.List<com.torlebex.xxjn.proto.TaskUnit>();
        /// <summary>
        /// <para xml:lang="zh">返回类型：0头像框，1：头像</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<com.torlebex.xxjn.proto.TaskUnit> unit
        {
            get { return _unit; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// <para xml:lang="zh">cdkey兑换请求</para>
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"UseCdkeyRequest")]
    public class UseCdkeyRequest : global::ProtoBuf.IExtensible
    {
        public UseCdkeyRequest() {}
        
        /// <summary>
        /// Passed through as given, with no trimming or validation here. An empty key equals the
        /// default and is not written.
        /// </summary>
        public string _cdkey;
        /// <summary>
        /// <para xml:lang="zh">cdkey</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"cdkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string cdkey
        {
            get { return _cdkey ?? ""; }
            set { _cdkey = value; }
        }
        
        /// <summary>
        /// 0 equals the default, so a request for platform 0 sends no tag 2, and the receiver
        /// relies on its own fallback to 0.
        /// </summary>
        public int? _platform;
        /// <summary>
        /// <para xml:lang="zh">平台(0-all  1-VIVO  2-UC)</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int platform
        {
            get { return _platform ?? default(int); }
            set { _platform = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// <para xml:lang="zh">cdkey兑换回复</para>
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"UseCdkeyResponse")]
    public class UseCdkeyResponse : global::ProtoBuf.IExtensible
    {
        public UseCdkeyResponse() {}
        
        /// <summary>
        /// Uses RoleResult rather than the RelaxResult of the fist replies. An absent value reads
        /// as ROLE_SUCCESS, and that value is not written because it equals the default.
        /// </summary>
        public global::com.torlebex.xxjn.proto.RoleResult? _result;
        /// <summary>
        /// <para xml:lang="zh">结果</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(global::com.torlebex.xxjn.proto.RoleResult.ROLE_SUCCESS)]
        public com.torlebex.xxjn.proto.RoleResult result
        {
            get { return _result ?? com.torlebex.xxjn.proto.RoleResult.ROLE_SUCCESS; }
            set { _result = value; }
        }
        
        /// <summary>
        /// Stays null when the reply carries no reward, so callers must test it before reading.
        /// </summary>
        private com.torlebex.xxjn.proto.CommonReward _reward = null;
        /// <summary>
        /// <para xml:lang="zh">奖励</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public com.torlebex.xxjn.proto.CommonReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, ProtoContract(Name=@"CacheRequest")]
    public class CacheRequest : global::ProtoBuf.IExtensible
    {
        public CacheRequest() {}
        
        /// <summary>
        /// A 64-bit type code that reads as 0 when absent. A value of 0 is never written, since it
        /// equals the default.
        /// </summary>
        public long? _type;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long type
        {
            get { return _type ?? default(long); }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
