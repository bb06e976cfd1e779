/*
 * Defines the protobuf-net message contracts for a finger-guessing mini game: matching an
 * opponent, receiving a throw, reporting an attack outcome, asking whether the feature is
 * unlocked, and listing and buying from its store. Each class is a plain data holder that
 * protobuf-net reads and writes by field number. The classes share no state and do not call one
 * another, so any order of use comes from the code that sends and handles them. Scalar members
 * keep a nullable backing field so a missing value can be told apart from a default one, and each
 * class keeps unknown wire fields in an extension slot.
 */
namespace com.torlebex.xxjn.proto
{
    using ProtoBuf;
    using System;
    
    
    /// <summary>
    /// <para xml:lang="zh">匹配猜拳房间返回</para>
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"MatchFistResponse")]
    public class MatchFistResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates the instance through this public parameterless constructor before
        /// it fills members from the stream. Because the body is empty, every member starts unset:
        /// null backing fields and a null fister.
        /// </summary>
        public MatchFistResponse() {}
        
        /// <summary>
        /// Null means the result tag was absent on the wire or never assigned. Reading result hides
        /// that difference, so a caller that needs to know whether the server sent a value must
        /// test this field directly.
        /// </summary>
        public global::com.torlebex.xxjn.proto.RelaxResult? _result;
        /// <summary>
        /// Field number 1 is this member's identity on the wire, and renumbering it breaks
        /// compatibility with any peer built against the current numbers. TwosComplement writes the
        /// enum's underlying integer as a plain varint, so a negative value would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(global::com.torlebex.xxjn.proto.RelaxResult.RELAX_SUCCESS)]
        public com.torlebex.xxjn.proto.RelaxResult result
        {
            // An absent value reads as RELAX_SUCCESS; for example, a response decoded from an
            // empty payload reports success. Because the DefaultValue attribute matches,
            // protobuf-net also skips writing RELAX_SUCCESS, so the receiver sees the tag missing
            // and reaches the same value through this fallback.
            get { return _result ?? com.torlebex.xxjn.proto.RelaxResult.RELAX_SUCCESS; }
            set { _result = value; }
        }

        /// <summary>
        /// Starts as null and stays null unless the field arrives or is assigned. Unlike the scalar
        /// members there is no fallback, so check fister for null before reading the opponent's
        /// name or lineup.
        /// </summary>
        private com.torlebex.xxjn.proto.FistUnit _fister = null;
        /// <summary>
        /// <para xml:lang="zh">猜拳对手信息</para>
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fister", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public com.torlebex.xxjn.proto.FistUnit fister
        {
            // Returns the stored reference itself, so changes made through it also change this
            // response.
            get { return _fister; }
            set { _fister = value; }
        }
        /// <summary>
        /// Holds tags that this contract does not declare, so a message decoded and re-encoded here
        /// keeps fields added by a newer peer. It stays null until protobuf-net first needs it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Passing createIfMissing as false lets a caller probe for extension data without
        /// allocating anything; passing true creates the store on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// <para xml:lang="zh">猜拳对手信息</para>
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"FistUnit")]
    public class FistUnit : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Leaves name unset and unit empty. The list already exists through its initializer, so
        /// deserialization can add to it straight away.
        /// </summary>
        public FistUnit() {}
        
        /// <summary>
        /// A null assignment and a never-sent name both read back as "" through name, so only this
        /// field can tell a missing name from a blank one.
        /// </summary>
        public string _name;
        /// <summary>
        /// <para xml:lang="zh">对方名字</para>
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            // The "" fallback equals the DefaultValue, so an empty name is not written on
            // serialization. On the other side it decodes as null in _name while still reading as
            // "".
            get { return _name ?? ""; }
            set { _name = value; }
        }
        
        /// <summary>
        /// The list is created once and the field is readonly, so the property has no setter; to
        /// change the lineup, clear and add to this same list. protobuf-net appends decoded items
        /// to it, so merging a second payload into an existing instance adds to the entries already
        /// held instead of replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<com.torlebex.xxjn.proto.MatrixUnit> _unit = new global::System.Collections.Generic.List<com.torlebex.xxjn.proto.MatrixUnit>();
        /// <summary>
        /// <para xml:lang="zh">对方阵容</para>
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<com.torlebex.xxjn.proto.MatrixUnit> unit
        {
            // Never returns null; an opponent with no lineup gives an empty list.
            get { return _unit; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Declares no members of its own, so a fresh instance encodes to an empty payload. Its only
    /// possible wire content is unknown fields kept in the extension slot.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"FistRequest")]
    public class FistRequest : global::ProtoBuf.IExtensible
    {
        public FistRequest() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, ProtoContract(Name=@"FistResponse")]
    public class FistResponse : global::ProtoBuf.IExtensible
    {
        public FistResponse() {}
        
        public global::com.torlebex.xxjn.proto.RelaxResult? _result;
        /// <summary>
        /// This contract declares tags 1, 3 and 4 but not tag 2. If a peer sends tag 2, it is kept
        /// in the extension slot rather than dropped.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(global::com.torlebex.xxjn.proto.RelaxResult.RELAX_SUCCESS)]
        public com.torlebex.xxjn.proto.RelaxResult result
        {
            get { return _result ?? com.torlebex.xxjn.proto.RelaxResult.RELAX_SUCCESS; }
            set { _result = value; }
        }
        
        /// <summary>
        /// Null marks the throw as absent, while finger reads 0 in that case. Through the property,
        /// a sent 0 and a missing value therefore look the same.
        /// </summary>
        public int? _finger;
        /// <summary>
        /// <para xml:lang="zh">出的结果</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"finger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int finger
        {
            get { return _finger ?? default(int); }
            set { _finger = value; }
        }
        
        /// <summary>
        /// A missing value reads as 0, which is not one of the codes listed for this field. The
        /// setter accepts any int without checking its range.
        /// </summary>
        public int? _fingerDef;
        /// <summary>
        /// <para xml:lang="zh">自己猜出结果 1石头2剪刀3布</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"fingerDef", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int fingerDef
        {
            get { return _fingerDef ?? default(int); }
            set { _fingerDef = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, ProtoContract(Name=@"AtkFistRequest")]
    public class AtkFistRequest : global::ProtoBuf.IExtensible
    {
        public AtkFistRequest() {}
        
        /// <summary>
        /// Unset reads as 0. Since 0 equals the DefaultValue, it is also not written, so a request
        /// with type 0 encodes to the same bytes as an empty request.
        /// </summary>
        public int? _type;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type ?? default(int); }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, ProtoContract(Name=@"AtkFistResponse")]
    public class AtkFistResponse : global::ProtoBuf.IExtensible
    {
        public AtkFistResponse() {}
        
        public global::com.torlebex.xxjn.proto.RelaxResult? _result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(global::com.torlebex.xxjn.proto.RelaxResult.RELAX_SUCCESS)]
        public com.torlebex.xxjn.proto.RelaxResult result
        {
            get { return _result ?? com.torlebex.xxjn.proto.RelaxResult.RELAX_SUCCESS; }
            set { _result = value; }
        }
        
        /// <summary>
        /// Unset reads as 0. Because 0 equals the default it is never written, so after decoding,
        /// _win is null both when the sender set 0 and when it set nothing.
        /// </summary>
        public int? _win;
        /// <summary>
        /// <para xml:lang="zh">0: 大败2：小败1：小胜2：大胜</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int win
        {
            get { return _win ?? default(int); }
            set { _win = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Has no members, so it carries no parameters; the request type alone identifies the query.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"GetFistOpenStateRequest")]
    public class GetFistOpenStateRequest : global::ProtoBuf.IExtensible
    {
        public GetFistOpenStateRequest() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, ProtoContract(Name=@"GetFistOpenStateResponse")]
    public class GetFistOpenStateResponse : global::ProtoBuf.IExtensible
    {
        public GetFistOpenStateResponse() {}
        
        /// <summary>
        /// The setter stores any int, so values other than the two listed pass through unchanged. A
        /// missing field reads as 0.
        /// </summary>
        public int? _open;
        /// <summary>
        /// <para xml:lang="zh">0： 未解锁1：已解锁</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"open", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int open
        {
            get { return _open ?? default(int); }
            set { _open = value; }
        }
        
        /// <summary>
        /// Held as an opaque string that this class never parses. Any format for the end time is
        /// agreed between sender and reader, and a missing value reads as "".
        /// </summary>
        public string _interval;
        /// <summary>
        /// <para xml:lang="zh">结束时间</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"interval", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string interval
        {
            get { return _interval ?? ""; }
            set { _interval = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, ProtoContract(Name=@"GetFistStoreRequest")]
    public class GetFistStoreRequest : global::ProtoBuf.IExtensible
    {
        public GetFistStoreRequest() {}
        
        /// <summary>
        /// Since 0 is the default and is not written, asking for type 0 sends no tag 1 at all, and
        /// the receiver relies on its own fallback to 0.
        /// </summary>
        public int? _type;
        /// <summary>
        /// <para xml:lang="zh">0：常规 1：每日</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type ?? default(int); }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, ProtoContract(Name=@"GetFistStoreResponse")]
    public class GetFistStoreResponse : global::ProtoBuf.IExtensible
    {
        public GetFistStoreResponse() {}
        
        public global::com.torlebex.xxjn.proto.RelaxResult? _result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(global::com.torlebex.xxjn.proto.RelaxResult.RELAX_SUCCESS)]
        public com.torlebex.xxjn.proto.RelaxResult result
        {
            get { return _result ?? com.torlebex.xxjn.proto.RelaxResult.RELAX_SUCCESS; }
            set { _result = value; }
        }
        
        /// <summary>
        /// Declared before tags 3 and 4 but numbered 5. protobuf-net matches members by number, not
        /// by position in the class, and tag 2 is not declared here. Like the other lists, it is
        /// readonly, never null and appended to on decode.
        /// </summary>
        private readonly global::System.Collections.Generic.List<com.torlebex.xxjn.proto.StoreItem> _item = new global::System.Collections.Generic.List<com.torlebex.xxjn.proto.StoreItem>();
        /// <summary>
        /// <para xml:lang="zh">商品列表</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<com.torlebex.xxjn.proto.StoreItem> item
        {
            get { return _item; }
        }
  
        /// <summary>
        /// No clamping is applied, so whatever count the sender supplies is kept as is. A negative
        /// count would encode as a ten-byte varint.
        /// </summary>
        public int? _leftSeconds;
        /// <summary>
        /// <para xml:lang="zh">剩余时间(秒)</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"leftSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int leftSeconds
        {
            get { return _leftSeconds ?? default(int); }
            set { _leftSeconds = value; }
        }
        
        /// <summary>
        /// A missing value reads as 0, the same as an explicit zero refreshes left.
        /// </summary>
        public int? _refreshNum;
        /// <summary>
        /// <para xml:lang="zh">剩余刷新次数</para>
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"refreshNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int refreshNum
        {
            get { return _refreshNum ?? default(int); }
            set { _refreshNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, ProtoContract(Name=@"BuyFistStoreRequest")]
    public class BuyFistStoreRequest : global::ProtoBuf.IExtensible
    {
        public BuyFistStoreRequest() {}
        
        /// <summary>
        /// Because 0 is the default and is skipped on the wire, choosing position 0 sends no tag 1.
        /// The receiver sees it only through its own fallback to 0.
        /// </summary>
        public int? _pos;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int pos
        {
            get { return _pos ?? default(int); }
            set { _pos = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Carries only the result. Since a success value equals the default and is not written, a
    /// successful purchase reply can encode to zero bytes.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"BuyFistStoreResponse")]
    public class BuyFistStoreResponse : global::ProtoBuf.IExtensible
    {
        public BuyFistStoreResponse() {}
        
        public global::com.torlebex.xxjn.proto.RelaxResult? _result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(global::com.torlebex.xxjn.proto.RelaxResult.RELAX_SUCCESS)]
        public com.torlebex.xxjn.proto.RelaxResult result
        {
            get { return _result ?? com.torlebex.xxjn.proto.RelaxResult.RELAX_SUCCESS; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
