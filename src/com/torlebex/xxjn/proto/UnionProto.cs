/*
 * Defines the protobuf-net message contracts for union operations: request and response classes,
 * plus the row types MessageUnit and UnionMemberUnit. Each scalar member pairs a public nullable
 * backing field with a property whose getter maps null to the type default, so an absent field
 * reads as 0, "" or UNION_SUCCESS. The ProtoMember tag numbers, not property names or declaration
 * order, fix the wire layout. Tags are numbered per message, so the same name can sit at different
 * tags in a request and its response. Every class keeps fields it does not declare in a private
 * extension slot, so they survive a read-then-write round trip.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace com.torlebex.xxjn.proto
{
  /// <summary>
  /// A single message record: ids and a name at tags 1–4, then type, text and creation time at tags
  /// 5–7. As a worked example, id = 300 encodes as key byte 0x08 (tag 1, varint wire type) followed
  /// by the varint bytes 0xAC 0x02.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MessageUnit")]
  public class MessageUnit : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The public _id field carries no ProtoMember attribute, so the serializer reaches it only
    /// through the id property. It stays null until a value is read or assigned, and checking it
    /// for null is the only way to tell an absent id from an explicit 0, because the property
    /// returns 0 for both.
    /// </summary>
    public long? _id;
          /// <summary>
          /// TwosComplement writes a plain varint rather than ZigZag. Small non-negative ids take
          /// one to a few bytes, but a negative value sign-extends to 64 bits and then takes ten
          /// bytes.
          /// </summary>
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(long))]
    public long id
    {
      // The DefaultValue of 0 matches what this getter reports for null, so protobuf-net omits the
      // field when its value is 0. Assigning 0 sets _id but still sends nothing, and on the
      // receiving side _id stays null.
      get { return _id ?? default(long); }
      set { _id = value; }
    }
    public long? _role_id;
          [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(long))]
    public long role_id
    {
      get { return _role_id ?? default(long); }
      set { _role_id = value; }
    }
    public long? _union_id;
          [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"union_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(long))]
    public long union_id
    {
      get { return _union_id ?? default(long); }
      set { _union_id = value; }
    }
    /// <summary>
    /// Strings use the length-delimited wire type and are written as UTF-8. A null and an empty
    /// name both read back as "" through the property, and with DefaultValue("") an empty name is
    /// left out of the output. For example, "ab" encodes as 0x22 0x02 followed by its two bytes.
    /// </summary>
    public string _union_or_role_name;
          [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"union_or_role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue("")]
    public string union_or_role_name
    {
      get { return _union_or_role_name ?? ""; }
      set { _union_or_role_name = value; }
    }
    /// <summary>
    /// This is a 32-bit int. Under TwosComplement a negative value still costs ten bytes, because
    /// int32 varints are sign-extended to 64 bits before encoding.
    /// </summary>
    public int? _message_type;
          [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"message_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
    public int message_type
    {
      get { return _message_type ?? default(int); }
      set { _message_type = value; }
    }
    public string _message_value;
          [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"message_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue("")]
    public string message_value
    {
      get { return _message_value ?? ""; }
      set { _message_value = value; }
    }
    /// <summary>
    /// Like message_type, this is a 32-bit int. An unset time and a time of 0 look the same through
    /// the property, and 0 is never written.
    /// </summary>
    public int? _message_create_time;
          [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"message_create_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
    public int message_create_time
    {
      get { return _message_create_time ?? default(int); }
      set { _message_create_time = value; }
    }
    /// <summary>
    /// Lazily holds fields whose tags this class does not declare. It is created only when
    /// GetExtensionObject is called with createIfMissing true, so messages without unknown fields
    /// allocate nothing extra. The explicit interface implementation keeps it off the class's
    /// public surface.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single text key at tag 1. The class does no parsing, so any numeric id must be turned into a
  /// string before it is assigned. An unset or empty key sends no bytes at all.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SearchUnionRequest")]
  public class SearchUnionRequest : global::ProtoBuf.IExtensible
  {
    public string _name_or_id;
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name_or_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue("")]
    public string name_or_id
    {
      get { return _name_or_id ?? ""; }
      set { _name_or_id = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries at most one nested SimpleUnionUnit at tag 1 and a status at tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SearchUnionReponse")]
  public class SearchUnionReponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Unlike the scalar getters, this property has no fallback: _unit starts null, and a null
    /// reference is skipped on write. Leaving it unset omits tag 1, so readers must null-check unit
    /// before using it.
    /// </summary>
    private SimpleUnionUnit _unit = null;
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
    public SimpleUnionUnit unit
    {
      get { return _unit; }
      set { _unit = value; }
    }
    /// <summary>
    /// A missing tag 2 reads as UNION_SUCCESS, so through the property an absent result cannot be
    /// told from an explicit success; check _result for null to separate the two. Because
    /// UNION_SUCCESS is also the DefaultValue, setting it explicitly still writes nothing.
    /// </summary>
    public UnionResult? _result;
          [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(UnionResult.UNION_SUCCESS)]
    public UnionResult result
    {
      get { return _result ?? UnionResult.UNION_SUCCESS; }
      set { _result = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so a fresh instance serializes to zero bytes. Only extension data kept
  /// from an earlier read would add content.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetUnionMemberListRequest")]
  public class GetUnionMemberListRequest : global::ProtoBuf.IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetUnionMemberListReponse")]
  public class GetUnionMemberListReponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is created once and exposed without a setter, so protobuf-net fills it in place,
    /// appending each tag-1 entry as one UnionMemberUnit. Deserializing into an instance that
    /// already holds members appends to them rather than replacing them. An empty list writes
    /// nothing.
    /// </summary>
    private readonly List<UnionMemberUnit> _unit = new List<UnionMemberUnit>();
    [global::ProtoBuf.ProtoMember(1, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<UnionMemberUnit> unit
    {
      get { return _unit; }
    }
    /// <summary>
    /// Uses the same fallback as the other responses: a missing tag 2 reads as UNION_SUCCESS.
    /// </summary>
    public UnionResult? _result;
          [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(UnionResult.UNION_SUCCESS)]
    public UnionResult result
    {
      get { return _result ?? UnionResult.UNION_SUCCESS; }
      set { _result = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One member row with ten optional fields at tags 1–10. Every tag is below 16, so each field key
  /// fits in one byte; vip_lv at tag 10, for instance, uses key 0x50 ((10 &lt;&lt; 3) | 0).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnionMemberUnit")]
  public class UnionMemberUnit : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Only the id is 64-bit in this row; every other numeric field is a 32-bit int.
    /// </summary>
    public long? _id;
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(long))]
    public long id
    {
      get { return _id ?? default(long); }
      set { _id = value; }
    }
    public int? _avatarId;
          [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"avatarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
    public int avatarId
    {
      get { return _avatarId ?? default(int); }
      set { _avatarId = value; }
    }
    public int? _headFrame;
          [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"headFrame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
    public int headFrame
    {
      get { return _headFrame ?? default(int); }
      set { _headFrame = value; }
    }
    public string _name;
          [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    public int? _level;
          [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    public int? _job;
          [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
    public int job
    {
      get { return _job ?? default(int); }
      set { _job = value; }
    }
    /// <summary>
    /// This is a 32-bit field, so values above int.MaxValue cannot be held, and the setter does no
    /// range check before storing.
    /// </summary>
    public int? _battle_power;
          [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"battle_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
    public int battle_power
    {
      get { return _battle_power ?? default(int); }
      set { _battle_power = value; }
    }
    /// <summary>
    /// A value of 0 is never transmitted, so a member whose offline_time is 0 decodes with
    /// _offline_time still null.
    /// </summary>
    public int? _offline_time;
          [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"offline_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
    public int offline_time
    {
      get { return _offline_time ?? default(int); }
      set { _offline_time = value; }
    }
    public int? _donate;
          [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"donate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
    public int donate
    {
      get { return _donate ?? default(int); }
      set { _donate = value; }
    }
    /// <summary>
    /// As with every int field here, a negative vip_lv would take ten bytes on the wire.
    /// </summary>
    public int? _vip_lv;
          [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"vip_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
    public int vip_lv
    {
      get { return _vip_lv ?? default(int); }
      set { _vip_lv = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has the same single-string shape and tag as SearchUnionRequest, so equal input produces
  /// identical bytes. The bytes alone do not reveal which of the two types was sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"InviteRoleRequest")]
  public class InviteRoleRequest : global::ProtoBuf.IExtensible
  {
    public string _name_or_id;
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name_or_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue("")]
    public string name_or_id
    {
      get { return _name_or_id ?? ""; }
      set { _name_or_id = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The status sits at tag 1 here, not at tag 2 as in responses that also carry data, so a reader
  /// must decode with this exact type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"InviteRoleReponse")]
  public class InviteRoleReponse : global::ProtoBuf.IExtensible
  {
    public UnionResult? _result;
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(UnionResult.UNION_SUCCESS)]
    public UnionResult result
    {
      get { return _result ?? UnionResult.UNION_SUCCESS; }
      set { _result = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Targets one member by a 64-bit id at tag 1, with an int operate code at tag 2 that the class
  /// passes through unchecked. An empty request decodes to id 0 and operate 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"OperateMemberJobRequest")]
  public class OperateMemberJobRequest : global::ProtoBuf.IExtensible
  {
    public long? _id;
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(long))]
    public long id
    {
      get { return _id ?? default(long); }
      set { _id = value; }
    }
    public int? _operate;
          [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"operate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
    public int operate
    {
      get { return _operate ?? default(int); }
      set { _operate = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The reply changes the layout: operate moves to tag 1, a member list sits at tag 2, and there
  /// is no result field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"OperateMemberJobReponse")]
  public class OperateMemberJobReponse : global::ProtoBuf.IExtensible
  {
    public int? _operate;
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
    public int operate
    {
      get { return _operate ?? default(int); }
      set { _operate = value; }
    }
    /// <summary>
    /// Filled in place the same way as GetUnionMemberListReponse.unit: entries are appended on
    /// read, and an empty list writes nothing.
    /// </summary>
    private readonly List<UnionMemberUnit> _unit = new List<UnionMemberUnit>();
    [global::ProtoBuf.ProtoMember(2, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<UnionMemberUnit> unit
    {
      get { return _unit; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single new-name string at tag 1. An empty name is omitted, so it decodes the same as no name
  /// at all.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ChangeUnionNameRequest")]
  public class ChangeUnionNameRequest : global::ProtoBuf.IExtensible
  {
    public string _name;
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Returns a name at tag 1 alongside the status at tag 2. The name getter gives "" when tag 1 is
  /// missing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ChangeUnionNameReponse")]
  public class ChangeUnionNameReponse : global::ProtoBuf.IExtensible
  {
    public string _name;
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    public UnionResult? _result;
          [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(UnionResult.UNION_SUCCESS)]
    public UnionResult result
    {
      get { return _result ?? UnionResult.UNION_SUCCESS; }
      set { _result = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The notice text travels length-delimited at tag 1, and its length is bounded only by the
  /// protobuf-net reader, not by this class.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ChangeUnionNoticeRequest")]
  public class ChangeUnionNoticeRequest : global::ProtoBuf.IExtensible
  {
    public string _notice;
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue("")]
    public string notice
    {
      get { return _notice ?? ""; }
      set { _notice = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has the same shape as ChangeUnionNameReponse, a string at tag 1 and a status at tag 2, so the
  /// two encode identically for equal values.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ChangeUnionNoticeReponse")]
  public class ChangeUnionNoticeReponse : global::ProtoBuf.IExtensible
  {
    public string _notice;
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue("")]
    public string notice
    {
      get { return _notice ?? ""; }
      set { _notice = value; }
    }
    public UnionResult? _result;
          [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(UnionResult.UNION_SUCCESS)]
    public UnionResult result
    {
      get { return _result ?? UnionResult.UNION_SUCCESS; }
      set { _result = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single int level at tag 1. A level of 0 is not written, and an absent level reads as 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ChangeJoinRuleRequest")]
  public class ChangeJoinRuleRequest : global::ProtoBuf.IExtensible
  {
    public int? _level;
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Echoes the level at tag 1 with the status at tag 2. Both fall back to their defaults when
  /// missing: 0 and UNION_SUCCESS.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ChangeJoinRuleReponse")]
  public class ChangeJoinRuleReponse : global::ProtoBuf.IExtensible
  {
    public int? _level;
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    public UnionResult? _result;
          [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(UnionResult.UNION_SUCCESS)]
    public UnionResult result
    {
      get { return _result ?? UnionResult.UNION_SUCCESS; }
      set { _result = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so a fresh instance serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"DismissUnionRequest")]
  public class DismissUnionRequest : global::ProtoBuf.IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries only a status at tag 1, and an empty payload decodes as UNION_SUCCESS.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"DismissUnionReponse")]
  public class DismissUnionReponse : global::ProtoBuf.IExtensible
  {
    public UnionResult? _result;
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(UnionResult.UNION_SUCCESS)]
    public UnionResult result
    {
      get { return _result ?? UnionResult.UNION_SUCCESS; }
      set { _result = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs a 64-bit message_id at tag 1 with an int is_agree at tag 2. is_agree is not a bool, so
  /// any int value, including a negative one, round-trips unchanged. A value of 0 is omitted and
  /// reads back as 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"HandleApplyMessageRequest")]
  public class HandleApplyMessageRequest : global::ProtoBuf.IExtensible
  {
    public long? _message_id;
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"message_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(long))]
    public long message_id
    {
      get { return _message_id ?? default(long); }
      set { _message_id = value; }
    }
    public int? _is_agree;
          [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_agree", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
    public int is_agree
    {
      get { return _is_agree ?? default(int); }
      set { _is_agree = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Here result is a plain int with default 0, not UnionResult, so a missing tag 2 reads as 0
  /// rather than UNION_SUCCESS. Both types use varint encoding on the wire, so the same bytes at
  /// tag 2 decode into either kind of field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"HandleApplyMessageResponse")]
  public class HandleApplyMessageResponse : global::ProtoBuf.IExtensible
  {
    public long? _message_id;
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"message_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(long))]
    public long message_id
    {
      get { return _message_id ?? default(long); }
      set { _message_id = value; }
    }
    public int? _result;
          [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result ?? default(int); }
      set { _result = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single int type at tag 1; a type of 0 sends an empty message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"MemberDonateRequest")]
  public class MemberDonateRequest : global::ProtoBuf.IExtensible
  {
    public int? _type;
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type ?? default(int); }
      set { _type = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a status at tag 1, a nested CommonReward at tag 2 and the echoed type at tag 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"MemberDonateReponse")]
  public class MemberDonateReponse : global::ProtoBuf.IExtensible
  {
    public UnionResult? _result;
          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(UnionResult.UNION_SUCCESS)]
    public UnionResult result
    {
      get { return _result ?? UnionResult.UNION_SUCCESS; }
      set { _result = value; }
    }
    /// <summary>
    /// reward is null unless it is set or read from the wire, and its getter has no fallback, so
    /// callers must null-check it. A null reward is left out on write.
    /// </summary>
    private CommonReward _reward = null;
          [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
    public CommonReward reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
    public int? _type;
          [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type ?? default(int); }
      set { _type = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so a fresh instance serializes to zero bytes. Any content comes only from
  /// extension data kept from an earlier read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetRandomUnionListRequest")]
  public class GetRandomUnionListRequest : global::ProtoBuf.IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
