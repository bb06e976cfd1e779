/*
 * Defines protobuf-net message classes that hold data only and have no behaviour of their own.
 * Request and response classes pair up by name, and FriendInfoUnit, WarGuild and DefenceSoul are
 * nested inside responses as sub-messages. Each optional scalar has a public nullable backing
 * field, and its property returns the type's default when that field is null; because the
 * DefaultValue attribute equals that fallback, protobuf-net omits zero or empty values when
 * writing. Repeated fields are read-only lists that the serializer fills in place. Every class
 * keeps an extension buffer so that unknown tags read from the wire survive when the message is
 * written again.
 */
#region Designer generated code

using scg = global::System.Collections.Generic;

namespace com.torlebex.xxjn.proto {
    /// <summary>
    /// Shared friend record. GetRoleInfoResponse carries one of these, and the friend, application
    /// and add list responses carry lists of them, so changing a tag number here changes the wire
    /// format of all four responses.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FriendInfoUnit")]
    public class FriendInfoUnit : global::ProtoBuf.IExtensible {
        /// <summary>
        /// protobuf-net calls this parameterless constructor before it applies decoded members,
        /// because the contract does not set SkipConstructor.
        /// </summary>
        public FriendInfoUnit() {}
    
        /// <summary>
        /// Stays null until the setter runs, and deserialization only calls the setter for tags
        /// that are present. After a decode, _id.HasValue shows whether tag 1 arrived, which the id
        /// property cannot show because it reads 0 either way.
        /// </summary>
        public long? _id;
        /// <summary>
        /// Tag 1 is the wire identity, so a rename is harmless but a renumber breaks peers.
        /// TwosComplement is a plain varint: 300 encodes as the two bytes 0xAC 0x02, and any
        /// negative value is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long id {
            // The null-coalescing fallback means readers never see null, but they also cannot tell
            // a missing value from an explicit 0.
            get { return _id ?? default(long); }
            set { _id = value; }
        }
        public int? _avatarId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"avatarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int avatarId {
            get { return _avatarId ?? default(int); }
            set { _avatarId = value; }
        }
        public int? _headFrame;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"headFrame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int headFrame {
            get { return _headFrame ?? default(int); }
            set { _headFrame = value; }
        }
        /// <summary>
        /// A reference-typed backing field, so null marks it as unset. It has no Nullable wrapper
        /// like the numeric fields.
        /// </summary>
        public string _name;
        /// <summary>
        /// Strings go on the wire as UTF-8 with a length prefix. An empty name equals the
        /// DefaultValue and is not written, so the receiver's _name stays null, and its getter
        /// still returns "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string name {
            get { return _name ?? ""; }
            set { _name = value; }
        }
        public int? _level;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int level {
            get { return _level ?? default(int); }
            set { _level = value; }
        }
        public int? _battlePower;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"battlePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int battlePower {
            get { return _battlePower ?? default(int); }
            set { _battlePower = value; }
        }
        public int? _region;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int region {
            get { return _region ?? default(int); }
            set { _region = value; }
        }
        /// <summary>
        /// Stored as a 64-bit long, unlike the int fields around it. The varint size grows with
        /// magnitude, so large values take more bytes.
        /// </summary>
        public long? _offLineTime;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"offLineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long offLineTime {
            get { return _offLineTime ?? default(long); }
            set { _offLineTime = value; }
        }
        /// <summary>
        /// A bare int whose values are not constrained or named here. AddFriendResponse,
        /// PassApplyForFriendResponse and SearchFriendResponse also carry a friendState field.
        /// </summary>
        public int? _friendState;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"friendState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int friendState {
            get { return _friendState ?? default(int); }
            set { _friendState = value; }
        }
        /// <summary>
        /// Starts null and holds unrecognised fields captured while decoding, so a message from a
        /// sender with extra tags keeps them when it is sent on.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// An explicit interface implementation, so it is only reachable through IExtensible. The
        /// helper allocates the buffer into the field only when createIfMissing is true; otherwise
        /// it returns the current value, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Has a single varint id at tag 1. An unset id and an id of 0 both encode to an empty body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetRoleInfoRequest")]
    public class GetRoleInfoRequest : global::ProtoBuf.IExtensible {
        public GetRoleInfoRequest() {}
    
        public long? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long id {
            get { return _id ?? default(long); }
            set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Wraps one optional FriendInfoUnit instead of a list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetRoleInfoResponse")]
    public class GetRoleInfoResponse : global::ProtoBuf.IExtensible {
        public GetRoleInfoResponse() {}
        
        /// <summary>
        /// Unlike the scalar fields, this backing field is private and has no Nullable wrapper;
        /// null here is the absent state.
        /// </summary>
        private FriendInfoUnit _unit = null;
        /// <summary>
        /// A message-typed member with DataFormat.Default is written as a length-delimited
        /// sub-message under tag 1. Because of DefaultValue(null), it is written only when the
        /// field is non-null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"unit", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public FriendInfoUnit unit
        {
            // Returns null when tag 1 was absent, with no fallback instance, so callers must check
            // for null before reading friend fields.
            get { return _unit; }
            set { _unit = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Its single long id at tag 1 gives it the same layout as GetRoleInfoRequest, DelFriendRequest
    /// and PassApplyForFriendRequest. Equal ids produce identical bytes, so nothing in the payload
    /// tells these messages apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AddFriendRequest")]
    public class AddFriendRequest : global::ProtoBuf.IExtensible {
        public AddFriendRequest() {}
    
        public long? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long id {
            get { return _id ?? default(long); }
            set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Holds friendState at tag 1 and friendId at tag 2, the same layout as
    /// PassApplyForFriendResponse.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AddFriendResponse")]
    public class AddFriendResponse : global::ProtoBuf.IExtensible {
        public AddFriendResponse() {}
        
        public int? _friendState;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"friendState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int friendState {
            get { return _friendState ?? default(int); }
            set { _friendState = value; }
        }
        public long? _friendId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"friendId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long friendId {
            get { return _friendId ?? default(long); }
            set { _friendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Has no fields, so it serialises to zero bytes unless its extension buffer holds unknown
    /// tags.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetFriendListRequest")]
    public class GetFriendListRequest : global::ProtoBuf.IExtensible {
        public GetFriendListRequest() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Pairs a repeated FriendInfoUnit list with a separate count.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetFriendListResponse")]
    public class GetFriendListResponse : global::ProtoBuf.IExtensible {
        public GetFriendListResponse() {}
        
        /// <summary>
        /// Created once at construction and never replaced, so unit is never null. Decoding appends
        /// to this instance, which means merging a second payload into a reused object adds to the
        /// old entries instead of clearing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FriendInfoUnit> _unit = new global::System.Collections.Generic.List<FriendInfoUnit>();
        /// <summary>
        /// Has no IsRequired or DefaultValue because it is repeated. Each element is written as its
        /// own tag-1 sub-message, so an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FriendInfoUnit> unit
        {
            get { return _unit; }
        }
  
        /// <summary>
        /// Independent of unit.Count; nothing in this class keeps the two equal. For example, a
        /// sender may set friendNum to 5 while the list holds 3 entries.
        /// </summary>
        public int? _friendNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"friendNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int friendNum {
            get { return _friendNum ?? default(int); }
            set { _friendNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Identifies the target by a long id at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DelFriendRequest")]
    public class DelFriendRequest : global::ProtoBuf.IExtensible {
        public DelFriendRequest() {}
        
        public long? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long id {
            get { return _id ?? default(long); }
            set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Carries friendId at tag 1, whereas AddFriendResponse and PassApplyForFriendResponse put it
    /// at tag 2. Their bytes are therefore not interchangeable.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DelFriendResponse")]
    public class DelFriendResponse : global::ProtoBuf.IExtensible {
        public DelFriendResponse() {}
        
        public long? _friendId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"friendId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long friendId {
            get { return _friendId ?? default(long); }
            set { _friendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// An empty request, identical on the wire to GetFriendListRequest and GetAddFriendListRequest.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetApplyForFriendListRequest")]
    public class GetApplyForFriendListRequest : global::ProtoBuf.IExtensible {
        public GetApplyForFriendListRequest() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Same shape as GetFriendListResponse, except that the count at tag 2 is named applyNum.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetApplyForFriendListResponse")]
    public class GetApplyForFriendListResponse : global::ProtoBuf.IExtensible {
        public GetApplyForFriendListResponse() {}
        
        /// <summary>
        /// A read-only list filled in place by the serializer; it is empty, not null, when tag 1 is
        /// absent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FriendInfoUnit> _unit = new global::System.Collections.Generic.List<FriendInfoUnit>();
        [global::ProtoBuf.ProtoMember(1, Name = @"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FriendInfoUnit> unit
        {
            get { return _unit; }
        }
  
        /// <summary>
        /// Set separately from the list length, so callers choose which one to trust.
        /// </summary>
        public int? _applyNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"applyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int applyNum {
            get { return _applyNum ?? default(int); }
            set { _applyNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Same layout as the other single-id requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PassApplyForFriendRequest")]
    public class PassApplyForFriendRequest : global::ProtoBuf.IExtensible {
        public PassApplyForFriendRequest() {}
        
        public long? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long id {
            get { return _id ?? default(long); }
            set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Has the same tag layout as AddFriendResponse, with state at tag 1 and id at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PassApplyForFriendResponse")]
    public class PassApplyForFriendResponse : global::ProtoBuf.IExtensible {
        public PassApplyForFriendResponse() {}
        
        public int? _friendState;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"friendState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int friendState {
            get { return _friendState ?? default(int); }
            set { _friendState = value; }
        }
        public long? _friendId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"friendId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long friendId {
            get { return _friendId ?? default(long); }
            set { _friendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Has no fields; only its type distinguishes it from the other empty requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetAddFriendListRequest")]
    public class GetAddFriendListRequest : global::ProtoBuf.IExtensible {
        public GetAddFriendListRequest() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Field for field identical to GetFriendListResponse: FriendInfoUnit list at tag 1 and
    /// friendNum at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetAddFriendListResponse")]
    public class GetAddFriendListResponse : global::ProtoBuf.IExtensible {
        public GetAddFriendListResponse() {}
        
        /// <summary>
        /// Created eagerly and never reassigned, so decoding adds entries to this instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FriendInfoUnit> _unit = new global::System.Collections.Generic.List<FriendInfoUnit>();
        [global::ProtoBuf.ProtoMember(1, Name = @"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FriendInfoUnit> unit
        {
            get { return _unit; }
        }
  
        public int? _friendNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"friendNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int friendNum {
            get { return _friendNum ?? default(int); }
            set { _friendNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Sends one text field, so any numeric identifier has to be formatted as a string by the
    /// caller. This class does not parse or validate the value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SearchFriendRequest")]
    public class SearchFriendRequest : global::ProtoBuf.IExtensible {
        public SearchFriendRequest() {}
        
        public string _nameOrRoleId;
        /// <summary>
        /// An empty string matches the DefaultValue and is omitted, so a blank search sends an
        /// empty body.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nameOrRoleId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string nameOrRoleId {
            get { return _nameOrRoleId ?? ""; }
            set { _nameOrRoleId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Returns only a friendState int and no FriendInfoUnit, so it carries no friend details.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SearchFriendResponse")]
    public class SearchFriendResponse : global::ProtoBuf.IExtensible {
        public SearchFriendResponse() {}
        
        public int? _friendState;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"friendState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int friendState {
            get { return _friendState ?? default(int); }
            set { _friendState = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// A parameterless request with an empty encoded body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetMainRequest")]
    public class GetMainRequest : global::ProtoBuf.IExtensible {
        public GetMainRequest() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Combines two repeated sub-message lists, guilds at tag 1 and msg at tag 4, with three int
    /// scalars at tags 2, 3 and 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetMainResponse")]
    public class GetMainResponse : global::ProtoBuf.IExtensible {
        public GetMainResponse() {}
        
        /// <summary>
        /// A read-only list of WarGuild sub-messages; each WarGuild holds its own DefenceSoul list,
        /// so decoding nests two levels deep.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WarGuild> _guilds = new global::System.Collections.Generic.List<WarGuild>();
        [global::ProtoBuf.ProtoMember(1, Name = @"guilds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WarGuild> guilds
        {
            get { return _guilds; }
        }
  
        /// <summary>
        /// A plain int with no range check. Because 0 is both the fallback and a possible value,
        /// check _start_hour.HasValue to tell 0 apart from absent.
        /// </summary>
        public int? _start_hour;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"start_hour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int start_hour {
            get { return _start_hour ?? default(int); }
            set { _start_hour = value; }
        }
        /// <summary>
        /// Stored independently of start_hour; nothing here enforces an order between the two.
        /// </summary>
        public int? _end_hour;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"end_hour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int end_hour {
            get { return _end_hour ?? default(int); }
            set { _end_hour = value; }
        }
        /// <summary>
        /// Repeated tag 4, kept in a read-only list that is filled during decoding.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AttackMsg> _msg = new global::System.Collections.Generic.List<AttackMsg>();
        [global::ProtoBuf.ProtoMember(4, Name = @"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AttackMsg> msg
        {
            get { return _msg; }
        }
  
        /// <summary>
        /// Typed as int rather than bool, so the wire accepts any 32-bit value; this class applies
        /// no restriction.
        /// </summary>
        public int? _can_attack;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"can_attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int can_attack {
            get { return _can_attack ?? default(int); }
            set { _can_attack = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Element type of GetMainResponse.guilds; its tags are scoped to this message and do not clash
    /// with the parent's tags.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WarGuild")]
    public class WarGuild : global::ProtoBuf.IExtensible {
        public WarGuild() {}
        
        public long? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long id {
            get { return _id ?? default(long); }
            set { _id = value; }
        }
        /// <summary>
        /// Follows the same string pattern as FriendInfoUnit.name: null is stored when unset, "" is
        /// returned, and an empty name is not written.
        /// </summary>
        public string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string name {
            get { return _name ?? ""; }
            set { _name = value; }
        }
        public int? _icon;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int icon {
            get { return _icon ?? default(int); }
            set { _icon = value; }
        }
        /// <summary>
        /// An int varint at tag 4; its meaning and units are not defined here.
        /// </summary>
        public int? _crystal;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int crystal {
            get { return _crystal ?? default(int); }
            set { _crystal = value; }
        }
        public int? _level;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int level {
            get { return _level ?? default(int); }
            set { _level = value; }
        }
        /// <summary>
        /// A nested repeated field at tag 6. Each DefenceSoul is written as its own
        /// length-delimited entry, and an empty list adds no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DefenceSoul> _defence_soul = new global::System.Collections.Generic.List<DefenceSoul>();
        [global::ProtoBuf.ProtoMember(6, Name = @"defence_soul", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DefenceSoul> defence_soul
        {
            get { return _defence_soul; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// A flat record with eleven scalar fields at tags 1 to 11. Field numbers up to 15 need only a
    /// one-byte key; for example, tag 11 as a varint has the key (11 &lt;&lt; 3) | 0 = 88.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DefenceSoul")]
    public class DefenceSoul : global::ProtoBuf.IExtensible {
        public DefenceSoul() {}
        
        /// <summary>
        /// A long, like role_id at tag 7; the other nine fields are ints.
        /// </summary>
        public long? _pid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long pid {
            get { return _pid ?? default(long); }
            set { _pid = value; }
        }
        /// <summary>
        /// A 32-bit int at tag 2, stored separately from the long pid at tag 1.
        /// </summary>
        public int? _sid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"sid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int sid {
            get { return _sid ?? default(int); }
            set { _sid = value; }
        }
        public int? _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int level {
            get { return _level ?? default(int); }
            set { _level = value; }
        }
        public int? _quality;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int quality {
            get { return _quality ?? default(int); }
            set { _quality = value; }
        }
        public int? _battle_power;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"battle_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int battle_power {
            get { return _battle_power ?? default(int); }
            set { _battle_power = value; }
        }
        /// <summary>
        /// Stored as an int, so values above 2,147,483,647 do not fit, unlike
        /// FriendInfoUnit.offLineTime, which is a long.
        /// </summary>
        public int? _end_time;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int end_time {
            get { return _end_time ?? default(int); }
            set { _end_time = value; }
        }
        /// <summary>
        /// A second long identifier in this record, at tag 7.
        /// </summary>
        public long? _role_id;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id {
            get { return _role_id ?? default(long); }
            set { _role_id = value; }
        }
        /// <summary>
        /// Has the same nullable pattern as the other ints; a 0 reward is indistinguishable on the
        /// wire from an absent one.
        /// </summary>
        public int? _reward_gold;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"reward_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_gold {
            get { return _reward_gold ?? default(int); }
            set { _reward_gold = value; }
        }
        public int? _reward_exp;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"reward_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_exp {
            get { return _reward_exp ?? default(int); }
            set { _reward_exp = value; }
        }
        /// <summary>
        /// Uses the same int varint encoding and default-on-null getter as its neighbours.
        /// </summary>
        public int? _refactor_num;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"refactor_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int refactor_num {
            get { return _refactor_num ?? default(int); }
            set { _refactor_num = value; }
        }
        /// <summary>
        /// The last field, at tag 11. A new field added after it would use tag 12, which still
        /// needs only a one-byte key.
        /// </summary>
        public int? _strength;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"strength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int strength {
            get { return _strength ?? default(int); }
            set { _strength = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}

#endregion
