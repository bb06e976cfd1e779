/*
 * Defines protobuf-net message contracts for a guild war exchange: requests that carry a guild,
 * war or soul id, and responses that carry guild stats, soul lists and a result code. Every scalar
 * is stored in a public nullable backing field, while the matching property hides null behind a
 * zero, empty-string or Result.SUCCESS default. Nested types link the messages: AttackSoul sits in
 * AttackRole.souls, and AttackRole sits in the attack_roles list of both war responses. Each class
 * also keeps an IExtensible store, so fields with tags it does not declare survive a read and
 * write round trip.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
namespace com.torlebex.xxjn.proto
{
    /// <summary>
    /// Message carrying a war id plus two names, as tags 1 to 3. The protobuf-net contract Name
    /// shapes schema output only, because the wire format holds tag numbers and no names.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AttackMsg")]
    public class AttackMsg : IExtensible
    {
        /// <summary>
        /// A public parameterless constructor lets protobuf-net create an instance before it fills
        /// the members while reading.
        /// </summary>
        public AttackMsg() { }
        /// <summary>
        /// Null here means the value was never assigned or read. Callers that must tell "absent"
        /// from "zero" have to test this field, because the property below turns null into 0.
        /// </summary>
        public long? _war_id;

        /// <summary>
        /// Tag 1 is encoded as a varint, so its key byte is (1 &lt;&lt; 3) | 0 = 0x08. Under
        /// TwosComplement, a war_id of 300 takes two value bytes and any negative value takes ten.
        /// Because the DefaultValue is 0, protobuf-net skips writing the member when it equals 0,
        /// so an explicit 0 and an unset id look identical on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"war_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long war_id
        {
            // Reading through the property loses presence: with _war_id null this returns 0, and
            // assigning 0 makes _war_id non-null but still yields 0.
            get { return _war_id ?? default(long); }
            set { _war_id = value; }
        }

        /// <summary>
        /// Kept as a raw reference so that null, meaning unset, stays distinguishable from an
        /// assigned empty string.
        /// </summary>
        public string _role_name;

        /// <summary>
        /// Strings with DataFormat.Default are written length-prefixed in UTF-8. Because the
        /// DefaultValue is "", an empty name is omitted just as an unset one is.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string role_name
        {
            // The coalesce means the getter does not return null, so callers may use the result
            // without a null check.
            get { return _role_name ?? ""; }
            set { _role_name = value; }
        }

        /// <summary>
        /// Same presence pattern as _role_name, but under tag 3.
        /// </summary>
        public string _target_guild_name;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"target_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string target_guild_name
        {
            get { return _target_guild_name ?? ""; }
            set { _target_guild_name = value; }
        }

        /// <summary>
        /// Created lazily by protobuf-net to hold any field tags this class does not declare, so
        /// they can be written back out unchanged.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Passes the field by ref so the helper can allocate the store on first use when
        /// createIfMissing is true. A false argument is used on read-only paths and may leave the
        /// field null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

    /// <summary>
    /// One soul's stats as seven optional numeric fields. It is only ever carried nested inside
    /// AttackRole.souls in the shown messages.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AttackSoul")]
    public class AttackSoul : IExtensible
    {
        public AttackSoul() { }
        /// <summary>
        /// The id is a 64-bit value, unlike the 32-bit sid, level and quality fields, so mixing the
        /// two when copying ids would truncate values above 2,147,483,647.
        /// </summary>
        public long? _pid;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long pid
        {
            get { return _pid ?? default(long); }
            set { _pid = value; }
        }

        /// <summary>
        /// Stored as int: a two's-complement varint limits it to the int32 range, and negatives
        /// still take ten bytes on the wire.
        /// </summary>
        public int? _sid;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"sid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int sid
        {
            get { return _sid ?? default(int); }
            set { _sid = value; }
        }

        public int? _level;

        /// <summary>
        /// Tags 1 to 7 in this class are numbered in declaration order. Renumbering any of them
        /// breaks decoding of data written with the old numbers, since the tag is the only thing
        /// matched on read.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int level
        {
            get { return _level ?? default(int); }
            set { _level = value; }
        }

        public int? _quality;

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int quality
        {
            get { return _quality ?? default(int); }
            set { _quality = value; }
        }

        /// <summary>
        /// Power is held in an int, so the largest value this field can carry is 2,147,483,647.
        /// </summary>
        public int? _battle_power;

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"battle_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int battle_power
        {
            get { return _battle_power ?? default(int); }
            set { _battle_power = value; }
        }

        /// <summary>
        /// Tag numbers are scoped per message: role_id is tag 6 here but tag 1 in AttackRole, and
        /// both encode as int64 varints.
        /// </summary>
        public long? _role_id;

        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long role_id
        {
            get { return _role_id ?? default(long); }
            set { _role_id = value; }
        }

        public int? _strength;

        /// <summary>
        /// Like the other numeric members, a strength of 0 is left unwritten because it matches the
        /// DefaultValue.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"strength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int strength
        {
            get { return _strength ?? default(int); }
            set { _strength = value; }
        }
        /// <summary>
        /// Unknown-field store for AttackSoul, managed the same way as in AttackMsg.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A role entry pairs a role id and name with the list of that role's souls. Instances are
    /// carried in the attack_roles list of the two war responses.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AttackRole")]
    public class AttackRole : IExtensible
    {
        /// <summary>
        /// Required so protobuf-net can build each list element before reading its fields.
        /// </summary>
        public AttackRole() { }
        public long? _role_id;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long role_id
        {
            get { return _role_id ?? default(long); }
            set { _role_id = value; }
        }

        public string _role_name;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string role_name
        {
            get { return _role_name ?? ""; }
            set { _role_name = value; }
        }

        /// <summary>
        /// The readonly field is set when the object is built, so souls is not null. protobuf-net
        /// adds decoded items into this existing list, so merging data into an instance that
        /// already has entries appends to them rather than replacing them.
        /// </summary>
        private readonly List<AttackSoul> _souls = new List<AttackSoul>();

        /// <summary>
        /// A repeated field: each soul is written as its own length-delimited sub-message under tag
        /// 3, in list order, and an empty list writes nothing. There is no DefaultValue here,
        /// because presence of a repeated field is just its element count.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, Name = @"souls", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AttackSoul> souls => _souls;
        /// <summary>
        /// Unknown-field store for AttackRole, allocated on demand through the explicit interface
        /// method below.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request holding only a guild id. An id of 0 is not written, so the message then serializes
    /// to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetGuildDefenceSoulsRequest")]
    public class GetGuildDefenceSoulsRequest : IExtensible
    {
        public GetGuildDefenceSoulsRequest() { }
        /// <summary>
        /// Null-backed like the other scalars; the getter maps null to 0.
        /// </summary>
        public long? _guild_id;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long guild_id
        {
            get { return _guild_id ?? default(long); }
            set { _guild_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Response with two soul lists, the guild's name, icon and crystal count, the caller's crystal
    /// count and a result code. Every member is optional, so an empty payload decodes to empty
    /// lists, zeros, "" and Result.SUCCESS.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetGuildDefenceSoulsResponse")]
    public class GetGuildDefenceSoulsResponse : IExtensible
    {
        public GetGuildDefenceSoulsResponse() { }

        /// <summary>
        /// This list and the one below share an element type and are told apart only by tag, 1 here
        /// and 2 below. Swapping their tag numbers would silently swap their contents when talking
        /// to the other side.
        /// </summary>
        private readonly List<DefenceSoul> _defence_soul = new List<DefenceSoul>();

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"defence_soul", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DefenceSoul> defence_soul => _defence_soul;
        /// <summary>
        /// Appended to during reads, in the same way as _defence_soul.
        /// </summary>
        private readonly List<DefenceSoul> _self_end_soul = new List<DefenceSoul>();

        [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"self_end_soul", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DefenceSoul> self_end_soul => _self_end_soul;

        public string _guild_name;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string guild_name
        {
            get { return _guild_name ?? ""; }
            set { _guild_name = value; }
        }

        /// <summary>
        /// Stored as int; an unset icon and icon 0 both read as 0.
        /// </summary>
        public int? _guild_icon;

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"guild_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int guild_icon
        {
            get { return _guild_icon ?? default(int); }
            set { _guild_icon = value; }
        }

        /// <summary>
        /// Guild-side count (tag 5), kept apart from the caller's own count in tag 6. Both fall
        /// back to 0 when absent.
        /// </summary>
        public int? _guild_crystal;

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"guild_crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int guild_crystal
        {
            get { return _guild_crystal ?? default(int); }
            set { _guild_crystal = value; }
        }

        public int? _self_crystal;

        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"self_crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int self_crystal
        {
            get { return _self_crystal ?? default(int); }
            set { _self_crystal = value; }
        }

        /// <summary>
        /// Null means no result was received or set. This is the only way to see that, because the
        /// property reports Result.SUCCESS in that case.
        /// </summary>
        public Result? _result;

        /// <summary>
        /// The enum goes out as a varint of its underlying value. Since its DefaultValue is
        /// Result.SUCCESS, a SUCCESS result is not written at all, and a reader that finds no tag 7
        /// gets SUCCESS back.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Result.SUCCESS)]
        public Result result
        {
            // Example: decoding a payload that lacks tag 7 leaves _result null, and this getter
            // then returns Result.SUCCESS.
            get { return _result ?? Result.SUCCESS; }
            set { _result = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request carrying one 64-bit id under tag 1; a pid of 0 produces an empty message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AddDefenceSoulRequest")]
    public class AddDefenceSoulRequest : IExtensible
    {
        public AddDefenceSoulRequest() { }
        /// <summary>
        /// Same nullable pattern; the getter returns 0 when unset.
        /// </summary>
        public long? _pid;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long pid
        {
            get { return _pid ?? default(long); }
            set { _pid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Returns an updated soul list together with a result code, which falls back to Result.SUCCESS
    /// when absent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AddDefenceSoulResponse")]
    public class AddDefenceSoulResponse : IExtensible
    {
        public AddDefenceSoulResponse() { }

        /// <summary>
        /// Decoded elements are appended to this pre-built list, so the list is empty, not null,
        /// when tag 1 is missing.
        /// </summary>
        private readonly List<DefenceSoul> _defence_soul = new List<DefenceSoul>();

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"defence_soul", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DefenceSoul> defence_soul => _defence_soul;

        public Result? _result;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Result.SUCCESS)]
        public Result result
        {
            get { return _result ?? Result.SUCCESS; }
            set { _result = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same shape as AddDefenceSoulRequest: a single optional int64 under tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CancelDefenceSoulRequest")]
    public class CancelDefenceSoulRequest : IExtensible
    {
        public CancelDefenceSoulRequest() { }
        public long? _pid;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long pid
        {
            get { return _pid ?? default(long); }
            set { _pid = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries a soul list, a gold amount and a result, under tags 1, 2 and 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CancelDefenceSoulResponse")]
    public class CancelDefenceSoulResponse : IExtensible
    {
        public CancelDefenceSoulResponse() { }

        private readonly List<DefenceSoul> _defence_soul = new List<DefenceSoul>();

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"defence_soul", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DefenceSoul> defence_soul => _defence_soul;
        /// <summary>
        /// An int backs the gold amount, so the amount is limited to the int32 range and reads as 0
        /// when not sent.
        /// </summary>
        public int? _reward_gold;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"reward_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int reward_gold
        {
            get { return _reward_gold ?? default(int); }
            set { _reward_gold = value; }
        }

        /// <summary>
        /// Absent and Result.SUCCESS cannot be told apart through the property; inspect this field
        /// to see which one it is.
        /// </summary>
        public Result? _result;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Result.SUCCESS)]
        public Result result
        {
            get { return _result ?? Result.SUCCESS; }
            set { _result = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Single-id request laid out like the add and cancel requests, so the bytes of any of them
    /// decode as any other.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetRewardDefenceSoulRequest")]
    public class GetRewardDefenceSoulRequest : IExtensible
    {
        public GetRewardDefenceSoulRequest() { }

        public long? _pid;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long pid
        {
            get { return _pid ?? default(long); }
            set { _pid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Here the gold amount is tag 1 and the result is tag 2, one lower than in
    /// CancelDefenceSoulResponse, so the two responses are not interchangeable.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetRewardDefenceSoulResponse")]
    public class GetRewardDefenceSoulResponse : IExtensible
    {
        public GetRewardDefenceSoulResponse() { }

        /// <summary>
        /// Zero and unset gold both read as 0 through the property.
        /// </summary>
        public int? _reward_gold;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"reward_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int reward_gold
        {
            get { return _reward_gold ?? default(int); }
            set { _reward_gold = value; }
        }

        public Result? _result;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Result.SUCCESS)]
        public Result result
        {
            get { return _result ?? Result.SUCCESS; }
            set { _result = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request carrying only a guild id; omitted when the id is 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReadyWarRequest")]
    public class ReadyWarRequest : IExtensible
    {
        public ReadyWarRequest() { }
        public long? _guild_id;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long guild_id
        {
            get { return _guild_id ?? default(long); }
            set { _guild_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// War summary with eight fields: war and guild ids, name, icon, crystal count, level, the
    /// attacking roles, and a result. ShowReadyWarResponse declares identical tags and types, so a
    /// payload of either class decodes into the other.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReadyWarResponse")]
    public class ReadyWarResponse : IExtensible
    {
        public ReadyWarResponse() { }
        /// <summary>
        /// The war id here has the same type and tag number (1) as the war_id sent by the Show,
        /// Join and Leave requests.
        /// </summary>
        public long? _war_id;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"war_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long war_id
        {
            get { return _war_id ?? default(long); }
            set { _war_id = value; }
        }

        public long? _guild_id;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long guild_id
        {
            get { return _guild_id ?? default(long); }
            set { _guild_id = value; }
        }

        /// <summary>
        /// Stored raw so that null, meaning unset, stays distinct from ""; the property maps null
        /// to "".
        /// </summary>
        public string _name;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            get { return _name ?? ""; }
            set { _name = value; }
        }

        public int? _icon;

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int icon
        {
            get { return _icon ?? default(int); }
            set { _icon = value; }
        }

        public int? _crystal;

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int crystal
        {
            get { return _crystal ?? default(int); }
            set { _crystal = value; }
        }

        /// <summary>
        /// Level is an int32 varint, so a negative level would cost ten bytes.
        /// </summary>
        public int? _level;

        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int level
        {
            get { return _level ?? default(int); }
            set { _level = value; }
        }

        /// <summary>
        /// Holds AttackRole entries, each with its own nested souls list. A decode therefore builds
        /// a two-level tree whose lists are only ever appended to.
        /// </summary>
        private readonly List<AttackRole> _attack_roles = new List<AttackRole>();

        /// <summary>
        /// Repeated sub-messages under tag 7; an empty list adds nothing to the encoded size.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, Name = @"attack_roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AttackRole> attack_roles => _attack_roles;

        /// <summary>
        /// Read through result, absence shows up as Result.SUCCESS.
        /// </summary>
        public Result? _result;

        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Result.SUCCESS)]
        public Result result
        {
            get { return _result ?? Result.SUCCESS; }
            set { _result = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request carrying a war id, encoded exactly like LeaveWarRequest: one optional int64 under
    /// tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ShowReadyWarRequest")]
    public class ShowReadyWarRequest : IExtensible
    {
        public ShowReadyWarRequest() { }
        public long? _war_id;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"war_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long war_id
        {
            get { return _war_id ?? default(long); }
            set { _war_id = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

    /// <summary>
    /// Field-for-field copy of ReadyWarResponse, tags 1 to 8. Changing a tag or type in one class
    /// without the other breaks that shared layout.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ShowReadyWarResponse")]
    public class ShowReadyWarResponse : IExtensible
    {
        public ShowReadyWarResponse() { }
        public long? _war_id;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"war_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long war_id
        {
            get { return _war_id ?? default(long); }
            set { _war_id = value; }
        }

        public long? _guild_id;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long guild_id
        {
            get { return _guild_id ?? default(long); }
            set { _guild_id = value; }
        }

        public string _name;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            get { return _name ?? ""; }
            set { _name = value; }
        }

        public int? _icon;

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int icon
        {
            get { return _icon ?? default(int); }
            set { _icon = value; }
        }

        public int? _crystal;

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int crystal
        {
            get { return _crystal ?? default(int); }
            set { _crystal = value; }
        }

        public int? _level;

        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int level
        {
            get { return _level ?? default(int); }
            set { _level = value; }
        }

        /// <summary>
        /// Readonly and pre-built like the other list members, so callers fill it with Add rather
        /// than by assignment.
        /// </summary>
        private readonly List<AttackRole> _attack_roles = new List<AttackRole>();

        [global::ProtoBuf.ProtoMemberAttribute(7, Name = @"attack_roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AttackRole> attack_roles => _attack_roles;

        /// <summary>
        /// Same Result.SUCCESS fallback as the other responses.
        /// </summary>
        public Result? _result;

        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Result.SUCCESS)]
        public Result result
        {
            get { return _result ?? Result.SUCCESS; }
            set { _result = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request holding a war id plus a list of 64-bit ids.
    /// </summary>
    [Serializable, ProtoContract(Name = @"JoinReadyWarRequest")]
    public class JoinReadyWarRequest : IExtensible
    {
        public JoinReadyWarRequest() { }
        public long? _war_id;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"war_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long war_id
        {
            get { return _war_id ?? default(long); }
            set { _war_id = value; }
        }

        /// <summary>
        /// Never replaced, only filled; an empty list sends no tag-2 entries at all.
        /// </summary>
        private readonly List<long> _attack_soul_ids = new List<long>();

        /// <summary>
        /// Not marked packed, so each id is written as its own tag-2 varint entry. For example,
        /// three ids give three key/value pairs, each with key byte (2 &lt;&lt; 3) | 0 = 0x10.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"attack_soul_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<long> attack_soul_ids => _attack_soul_ids;

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The only member is a result, so a SUCCESS response encodes to zero bytes and an empty
    /// payload decodes back to SUCCESS.
    /// </summary>
    [Serializable, ProtoContract(Name = @"JoinReadyWarResponse")]
    public class JoinReadyWarResponse : IExtensible
    {
        public JoinReadyWarResponse() { }
        /// <summary>
        /// This field is the only place where a missing result can be seen, because the getter
        /// substitutes Result.SUCCESS.
        /// </summary>
        public Result? _result;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Result.SUCCESS)]
        public Result result
        {
            get { return _result ?? Result.SUCCESS; }
            set { _result = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request with a single optional war id under tag 1; a war_id of 0 gives an empty payload.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LeaveWarRequest")]
    public class LeaveWarRequest : IExtensible
    {
        public LeaveWarRequest() { }
        /// <summary>
        /// The getter maps null to 0, so a caller cannot tell an unset id from 0 without checking
        /// this field.
        /// </summary>
        public long? _war_id;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"war_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long war_id
        {
            get { return _war_id ?? default(long); }
            set { _war_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
