/*
 * Defines protobuf-net message contracts that are turned into protobuf bytes and back, with no
 * behaviour beyond storing fields. Mail is the richest message and nests Item entries. Read,
 * reward and remove requests address mails by the same long id type, and their responses carry a
 * MailResult. ManuUnit, OneLimitManu and OneMedicalInfo are nested inside the GetManuResponse,
 * SC_LimitManu and SC_MedicalList wrappers. Every class implements IExtensible, so fields it does
 * not declare are kept in a lazily created extension object instead of being dropped.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    /// <summary>
    /// Wire contract for one mail entry. Only the numbers in ProtoMember identify fields on the
    /// wire; the Name strings and C# property names can change without breaking existing bytes, but
    /// renumbering a member or changing its type breaks compatibility with whatever else reads or
    /// writes this message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Mail")]
    public class Mail : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net needs a parameterless constructor to build an instance before it fills
        /// fields during deserialization, so this must stay even though it does nothing.
        /// </summary>
        public Mail() {}
        
        /// <summary>
        /// The public nullable backing field is the only place that shows whether a value was ever
        /// set: null means never assigned, while the property below hides that and reports 0. Code
        /// that must tell "absent" from "zero" has to read this field, not the property.
        /// </summary>
        public long? _id;
        /// <summary>
        /// Field 1 with a varint wire type gives the one-byte tag 0x08 ((1 &lt;&lt; 3) | 0). With
        /// TwosComplement a value of 300 follows as the two bytes 0xAC 0x02, and a negative value
        /// takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long id
        {
            // Returns 0 while the backing field is null, so a fresh Mail or one decoded without
            // field 1 reports id 0. Assigning through the setter always makes the backing field
            // non-null, even when the value assigned is 0.
            get { return _id ?? default(long); }
            set { _id = value; }
        }
        
        /// <summary>
        /// Null here means the subject was never assigned. The getter below never returns null, so
        /// callers can use the property without a null check.
        /// </summary>
        public string _subject;
        /// <summary>
        /// A string uses the length-delimited wire type, so field 2 starts with tag 0x12 ((2
        /// &lt;&lt; 3) | 2), then a varint byte count, then the UTF-8 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"subject", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string subject
        {
            // Turns an unset subject into the empty string, which matches the DefaultValue
            // attribute. Because of this, an empty subject and a missing one look the same through
            // the property.
            get { return _subject ?? ""; }
            set { _subject = value; }
        }
        
        public string _content;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string content
        {
            get { return _content ?? ""; }
            set { _content = value; }
        }
        
        /// <summary>
        /// int fields encoded as TwosComplement take one byte for 0 to 127 and two bytes for 128 to
        /// 16383. A negative int is sign-extended and always costs ten bytes.
        /// </summary>
        public int? _tm;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"tm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int tm
        {
            get { return _tm ?? default(int); }
            set { _tm = value; }
        }
        
        public int? _sender;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"sender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int sender
        {
            get { return _sender ?? default(int); }
            set { _sender = value; }
        }
        
        public int? _state;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int state
        {
            get { return _state ?? default(int); }
            set { _state = value; }
        }
        
        public int? _gold;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int gold
        {
            get { return _gold ?? default(int); }
            set { _gold = value; }
        }
        
        public int? _diamond;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int diamond
        {
            get { return _diamond ?? default(int); }
            set { _diamond = value; }
        }
        
        /// <summary>
        /// The list is created once and is readonly, so items is never null and is empty when no
        /// entries arrived. During deserialization protobuf-net appends decoded entries to this
        /// existing list instead of replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Item> _items = new global::System.Collections.Generic.List<Item>();
        /// <summary>
        /// Each Item is written as its own field-9 record with tag 0x4A ((9 &lt;&lt; 3) | 2),
        /// followed by the length and bytes of the nested Item message. The order of the list is
        /// the order on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(9, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Item> items
        {
            // Only a getter is exposed: callers add, remove or clear entries on the returned list,
            // and the list reference itself cannot be swapped.
            get { return _items; }
        }
      
        public int? _type;
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type ?? default(int); }
            set { _type = value; }
        }
        
        public int? _read_time;
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"read_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int read_time
        {
            get { return _read_time ?? default(int); }
            set { _read_time = value; }
        }
        
        /// <summary>
        /// Uses the same Item shape as items but under field 12, so entries placed here are decoded
        /// into ship_equips and never mixed with items.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Item> _ship_equips = new global::System.Collections.Generic.List<Item>();
        [global::ProtoBuf.ProtoMemberAttribute(12, Name=@"ship_equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Item> ship_equips
        {
            get { return _ship_equips; }
        }
      
        /// <summary>
        /// Field 13 still fits a one-byte tag (0x68 = (13 &lt;&lt; 3) | 0); any field numbered 16
        /// or above would need a two-byte tag.
        /// </summary>
        public int? _guild_crystal;
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"guild_crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int guild_crystal
        {
            get { return _guild_crystal ?? default(int); }
            set { _guild_crystal = value; }
        }
        /// <summary>
        /// Holds fields read from the wire that this class does not declare. It stays null until
        /// protobuf-net first needs it, so a Mail with no unknown fields allocates no extra
        /// storage.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to Extensible.GetExtensionObject, which creates the storage in extensionObject
        /// only when createIfMissing is true and otherwise returns whatever is there, possibly
        /// null. Unknown fields saved here are written out again on reserialization, so data from a
        /// wider schema survives a round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Nested (id, num) pair used by Mail.items and Mail.ship_equips. Each occurrence is encoded as
    /// a length-delimited sub-message inside its parent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Item")]
    public class Item : global::ProtoBuf.IExtensible
    {
        public Item() {}
        
        /// <summary>
        /// Unlike Mail.id, this id is an int. A wider value that arrives on the wire is not held in
        /// a long here, so the two id kinds should not be mixed up.
        /// </summary>
        public int? _id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        
        /// <summary>
        /// Unset reads as 0, the same as an explicit 0; inspect _num to tell the two apart.
        /// </summary>
        public int? _num;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int num
        {
            get { return _num ?? default(int); }
            set { _num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Carries one mail id. The long type matches Mail.id, so an id read from a decoded Mail can be
    /// passed straight through without narrowing.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ReadMailRequest")]
    public class ReadMailRequest : global::ProtoBuf.IExtensible
    {
        public ReadMailRequest() {}
        
        /// <summary>
        /// Left unassigned, this field is null and the id property reports 0.
        /// </summary>
        public long? _id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long id
        {
            get { return _id ?? default(long); }
            set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Reply holding only a MailResult. A decoded message with no field 1 still reports
    /// MAIL_SUCCESS, because that is the field's starting value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ReadMailResponse")]
    public class ReadMailResponse : global::ProtoBuf.IExtensible
    {
        public ReadMailResponse() {}
        
        /// <summary>
        /// Not nullable, unlike the scalar fields in Mail: the initializer sets MAIL_SUCCESS at
        /// construction. That matches the DefaultValue attribute, so an omitted value and the
        /// default read back the same.
        /// </summary>
        private global::com.torlebex.xxjn.proto.MailResult _result = global::com.torlebex.xxjn.proto.MailResult.MAIL_SUCCESS;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(global::com.torlebex.xxjn.proto.MailResult.MAIL_SUCCESS)]
        public global::com.torlebex.xxjn.proto.MailResult result
        {
            // Returns the stored enum directly, with no null handling, since the field can never
            // be null.
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Request that names any number of mails at once by id. An empty list is a valid message and
    /// encodes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RecMailRewardRequest")]
    public class RecMailRewardRequest : global::ProtoBuf.IExtensible
    {
        public RecMailRewardRequest() {}
        
        /// <summary>
        /// Not marked packed, so each id is written with its own tag 0x08 followed by its varint.
        /// Three ids of 1, 2 and 3 take six bytes: 08 01 08 02 08 03. Duplicate ids are kept as
        /// given.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _ids = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> ids
        {
            get { return _ids; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Same shape as ReadMailResponse: a single MailResult that starts as MAIL_SUCCESS.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RecMailRewardResponse")]
    public class RecMailRewardResponse : global::ProtoBuf.IExtensible
    {
        public RecMailRewardResponse() {}
        
        /// <summary>
        /// Starts as MAIL_SUCCESS, so a reply without field 1 decodes as success; a failure code
        /// has to be present on the wire to be seen.
        /// </summary>
        private global::com.torlebex.xxjn.proto.MailResult _result = global::com.torlebex.xxjn.proto.MailResult.MAIL_SUCCESS;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(global::com.torlebex.xxjn.proto.MailResult.MAIL_SUCCESS)]
        public global::com.torlebex.xxjn.proto.MailResult result
        {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Carries a single mail id, which is a long like Mail.id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RemoveNoRewardMailRequest")]
    public class RemoveNoRewardMailRequest : global::ProtoBuf.IExtensible
    {
        public RemoveNoRewardMailRequest() {}
        
        public long? _id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long id
        {
            get { return _id ?? default(long); }
            set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// One MailResult, defaulting to MAIL_SUCCESS when absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RemoveNoRewardMailResponse")]
    public class RemoveNoRewardMailResponse : global::ProtoBuf.IExtensible
    {
        public RemoveNoRewardMailResponse() {}
        
        private global::com.torlebex.xxjn.proto.MailResult _result = global::com.torlebex.xxjn.proto.MailResult.MAIL_SUCCESS;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(global::com.torlebex.xxjn.proto.MailResult.MAIL_SUCCESS)]
        public global::com.torlebex.xxjn.proto.MailResult result
        {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Request with two optional int fields, manuId and num. Both read as 0 when they were never
    /// set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ManuRequest")]
    public class ManuRequest : global::ProtoBuf.IExtensible
    {
        public ManuRequest() {}
        
        public int? _manuId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"manuId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int manuId
        {
            get { return _manuId ?? default(int); }
            set { _manuId = value; }
        }
        
        /// <summary>
        /// An unset count reads as 0 through the property; the nullable _num shows whether a value
        /// was actually supplied.
        /// </summary>
        public int? _num;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int num
        {
            get { return _num ?? default(int); }
            set { _num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Reply holding a ManuResult and a list of ItemDrop entries.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ManuResponse")]
    public class ManuResponse : global::ProtoBuf.IExtensible
    {
        public ManuResponse() {}
        
        /// <summary>
        /// Unlike the MailResult replies, this result is held in a nullable field. It stays null
        /// until assigned or decoded, so it can show whether the result was present.
        /// </summary>
        public global::com.torlebex.xxjn.proto.ManuResult? _result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(global::com.torlebex.xxjn.proto.ManuResult.MANU_SUCCESS)]
        public global::com.torlebex.xxjn.proto.ManuResult result
        {
            // When nothing was set, this yields default(ManuResult), the enum member whose numeric
            // value is 0.
            get { return _result ?? default(global::com.torlebex.xxjn.proto.ManuResult); }
            set { _result = value; }
        }
        
        /// <summary>
        /// Field number 2 is not declared here, so an incoming field 2 would end up in the
        /// extension object rather than in a property. The list is never null and is empty when no
        /// drops arrived.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.ItemDrop> _drop = new global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.ItemDrop>();
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"drop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.ItemDrop> drop
        {
            get { return _drop; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Has no fields at all, so it always encodes to zero bytes; its only content on the wire is
    /// any unknown fields kept in the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetManuRequest")]
    public class GetManuRequest : global::ProtoBuf.IExtensible
    {
        public GetManuRequest() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Per-entry state returned inside GetManuResponse.unit, made of eight fields. Every scalar
    /// reads as 0 when unset, and the drop list reads as empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ManuUnit")]
    public class ManuUnit : global::ProtoBuf.IExtensible
    {
        public ManuUnit() {}
        
        public int? _freeNum;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"freeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int freeNum
        {
            get { return _freeNum ?? default(int); }
            set { _freeNum = value; }
        }
        
        public int? _freeTm;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"freeTm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int freeTm
        {
            get { return _freeTm ?? default(int); }
            set { _freeTm = value; }
        }
        
        public int? _manuId;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"manuId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int manuId
        {
            get { return _manuId ?? default(int); }
            set { _manuId = value; }
        }
        
        /// <summary>
        /// Field 4 sits between the scalar fields 3 and 5, so the numbering follows declaration
        /// order. protobuf-net writes members in field-number order regardless of where they appear
        /// in the class.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.ItemDrop> _drop = new global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.ItemDrop>();
        [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"drop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.ItemDrop> drop
        {
            get { return _drop; }
        }
      
        /// <summary>
        /// These four counters share the same nullable pattern. Each property reports 0 both for
        /// "absent" and for "zero"; only the public backing fields show which case applies.
        /// </summary>
        public int? _leftSingleNum;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"leftSingleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int leftSingleNum
        {
            get { return _leftSingleNum ?? default(int); }
            set { _leftSingleNum = value; }
        }
        
        public int? _leftTenNum;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"leftTenNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int leftTenNum
        {
            get { return _leftTenNum ?? default(int); }
            set { _leftTenNum = value; }
        }
        
        public int? _singleNum;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"singleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int singleNum
        {
            get { return _singleNum ?? default(int); }
            set { _singleNum = value; }
        }
        
        public int? _tenNum;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"tenNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int tenNum
        {
            get { return _tenNum ?? default(int); }
            set { _tenNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Wrapper whose only field is a repeated list of ManuUnit messages. Each unit is encoded as a
    /// field-1 length-delimited record (tag 0x0A).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetManuResponse")]
    public class GetManuResponse : global::ProtoBuf.IExtensible
    {
        public GetManuResponse() {}
        
        /// <summary>
        /// Readonly and created up front, so unit is never null. Decoding appends to it, and the
        /// list keeps the order received.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.ManuUnit> _unit = new global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.ManuUnit>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.ManuUnit> unit
        {
            get { return _unit; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  

    /// <summary>
    /// Mixes required and optional members: type, onePrice and tenPrice are required, and fields 4
    /// to 13 are optional. Instances appear inside SC_LimitManu.list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"OneLimitManu")]
    public class OneLimitManu : global::ProtoBuf.IExtensible
    {
        public OneLimitManu() {}
        
        /// <summary>
        /// Required fields use a private plain int with no nullable wrapper, so there is no way to
        /// tell "never set" from 0. A newly constructed instance holds 0 here.
        /// </summary>
        private int _type;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when its value is 0, so tag 0x08
        /// with a 0x00 byte appears in every encoded OneLimitManu.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _onePrice;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"onePrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int onePrice
        {
            get { return _onePrice; }
            set { _onePrice = value; }
        }
        private int _tenPrice;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"tenPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tenPrice
        {
            get { return _tenPrice; }
            set { _tenPrice = value; }
        }
        /// <summary>
        /// From here on the fields are optional again, with public nullable backing fields and
        /// DefaultValue attributes, the same pattern as in Mail.
        /// </summary>
        public int? _itemID;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int itemID
        {
            get { return _itemID ?? default(int); }
            set { _itemID = value; }
        }
        
        /// <summary>
        /// An unset des reads as the empty string through its property.
        /// </summary>
        public string _des;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"des", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string des
        {
            get { return _des ?? ""; }
            set { _des = value; }
        }
        
        public string _name;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            get { return _name ?? ""; }
            set { _name = value; }
        }
        
        public int? _freeTime;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"freeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int freeTime
        {
            get { return _freeTime ?? default(int); }
            set { _freeTime = value; }
        }
        
        public int? _modelID;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"modelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int modelID
        {
            get { return _modelID ?? default(int); }
            set { _modelID = value; }
        }
        
        /// <summary>
        /// Readonly list of ItemDrop entries under field 9; it is empty, not null, when none were
        /// sent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.ItemDrop> _scoreReward = new global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.ItemDrop>();
        [global::ProtoBuf.ProtoMemberAttribute(9, Name=@"scoreReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.ItemDrop> scoreReward
        {
            get { return _scoreReward; }
        }
      
        public int? _scoreNeed;
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"scoreNeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int scoreNeed
        {
            get { return _scoreNeed ?? default(int); }
            set { _scoreNeed = value; }
        }
        
        public int? _curScore;
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"curScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int curScore
        {
            get { return _curScore ?? default(int); }
            set { _curScore = value; }
        }
        
        /// <summary>
        /// startTime and endTime are optional here, whereas the SC_LimitManu fields with the same
        /// names are required; an unset value on this class reads as 0.
        /// </summary>
        public int? _startTime;
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int startTime
        {
            get { return _startTime ?? default(int); }
            set { _startTime = value; }
        }
        
        public int? _endTime;
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int endTime
        {
            get { return _endTime ?? default(int); }
            set { _endTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Wrapper with two required ints and a repeated OneLimitManu list. An empty list still leaves
    /// the two required fields on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SC_LimitManu")]
    public class SC_LimitManu : global::ProtoBuf.IExtensible
    {
        public SC_LimitManu() {}
        
        /// <summary>
        /// Required, so it is written even at 0; a default-constructed SC_LimitManu encodes as 08
        /// 00 10 00, the tags for fields 1 and 2 each followed by a zero varint.
        /// </summary>
        private int _startTime;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int startTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        private int _endTime;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        /// <summary>
        /// Entries are appended during decoding; every OneLimitManu inside has its own required
        /// fields written whenever that entry is encoded.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.OneLimitManu> _list = new global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.OneLimitManu>();
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.OneLimitManu> list
        {
            get { return _list; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Holds a single required int, type. Because it is required, an encoded instance is never
    /// empty: at minimum it is the two bytes 08 00.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SC_LimitManuscoreReward")]
    public class SC_LimitManuscoreReward : global::ProtoBuf.IExtensible
    {
        public SC_LimitManuscoreReward() {}
        
        private int _type;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Wrapper whose only field is a repeated list of OneMedicalInfo entries under field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SC_MedicalList")]
    public class SC_MedicalList : global::ProtoBuf.IExtensible
    {
        public SC_MedicalList() {}
        
        /// <summary>
        /// Never null; it is empty when the message carries no entries, and decoding adds entries
        /// in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.OneMedicalInfo> _onelist = new global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.OneMedicalInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"onelist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.OneMedicalInfo> onelist
        {
            get { return _onelist; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Five required int fields, so every encoded entry writes all five tags, 0x08, 0x10, 0x18,
    /// 0x20 and 0x28, even when the values are 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"OneMedicalInfo")]
    public class OneMedicalInfo : global::ProtoBuf.IExtensible
    {
        public OneMedicalInfo() {}
        
        /// <summary>
        /// Private, non-nullable storage: the getter returns the raw int, and there is no separate
        /// "unset" state to check.
        /// </summary>
        private int _soulId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"soulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int soulId
        {
            get { return _soulId; }
            set { _soulId = value; }
        }
        private int _timetype;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"timetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int timetype
        {
            get { return _timetype; }
            set { _timetype = value; }
        }
        private int _rate;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rate
        {
            get { return _rate; }
            set { _rate = value; }
        }
        /// <summary>
        /// startStamp and endStamp are plain ints with TwosComplement; values up to about 2.1
        /// billion fit, and a negative value costs ten bytes on the wire.
        /// </summary>
        private int _startStamp;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"startStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int startStamp
        {
            get { return _startStamp; }
            set { _startStamp = value; }
        }
        private int _endStamp;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"endStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int endStamp
        {
            get { return _endStamp; }
            set { _endStamp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Request with two required ints, soulId and costItemIndex. It shares the soulId field name
    /// and type with OneMedicalInfo, so a soulId taken from a decoded entry can be copied in
    /// directly.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CS_UseItem")]
    public class CS_UseItem : global::ProtoBuf.IExtensible
    {
        public CS_UseItem() {}
        
        private int _soulId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"soulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int soulId
        {
            get { return _soulId; }
            set { _soulId = value; }
        }
        /// <summary>
        /// Required: written even when 0, so an index of 0 reaches the other side as an explicit 0
        /// rather than being left out.
        /// </summary>
        private int _costItemIndex;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"costItemIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int costItemIndex
        {
            get { return _costItemIndex; }
            set { _costItemIndex = value; }
        }
        /// <summary>
        /// As in every class here, unknown fields land in this lazily created extension object and
        /// are written back out on reserialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
