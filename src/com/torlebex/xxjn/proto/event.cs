/*
 * Defines protobuf-net message contracts that are exchanged as request and response pairs, and
 * each class maps numbered wire fields onto properties. Scalar and string fields are optional: a
 * public nullable backing field records whether a value was set, and the property getter returns
 * zero, an empty string or EVENT_SUCCESS when it was not. Repeated fields are read-only lists that
 * the deserializer fills in place. Nested message fields stay null unless they arrive on the wire.
 * Every class also keeps an extension object, so fields with undeclared tags survive a read
 * followed by a rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    /// <summary>
    /// Response with a repeated list of EventUnit entries at tag 1 and nine optional integer or
    /// string fields at tags 2 to 10.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetEventMainResponse")]
    public class GetEventMainResponse : IExtensible
    {
        public GetEventMainResponse() { }

        /// <summary>
        /// The list is created once and never replaced, and protobuf-net adds each decoded element
        /// to it. A reader therefore gets an empty list, not null, when no units arrive, and code
        /// building a response must call Add because there is no setter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EventUnit> _unit = new global::System.Collections.Generic.List<EventUnit>();
        /// <summary>
        /// Tag numbers are the wire identity of each field, so changing one breaks compatibility
        /// with peers built against the old numbering, even when the name stays the same.
        /// </summary>
        [ProtoMember(1, Name = @"unit", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<EventUnit> unit
        {
            get { return _unit; }
        }

        /// <summary>
        /// Public and nullable so that code can tell a field that was never set (null) from an
        /// explicit zero; the property below hides that difference.
        /// </summary>
        public System.Nullable<int> _atk_num;
        /// <summary>
        /// The declared default is 0, and protobuf-net omits a member whose value equals its
        /// DefaultValue. Setting atk_num to 0 therefore writes nothing, and the receiver sees an
        /// unset field that also reads as 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"atk_num", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int atk_num
        {
            // An absent field reads as 0. For example, a response that sets only point still
            // yields atk_num == 0, while _atk_num stays null.
            get { return _atk_num ?? default(int); }
            set { _atk_num = value; }
        }

        public System.Nullable<int> _next_supply_atk_num;
        [ProtoMember(3, IsRequired = false, Name = @"next_supply_atk_num", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int next_supply_atk_num
        {
            get { return _next_supply_atk_num ?? default(int); }
            set { _next_supply_atk_num = value; }
        }

        /// <summary>
        /// Null means the string was never set or was not present on the wire.
        /// </summary>
        public string _supply_time;
        [ProtoMember(4, IsRequired = false, Name = @"supply_time", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string supply_time
        {
            // Returning "" spares callers a null check. Assigning null through the setter puts the
            // field back into the unset state.
            get { return _supply_time ?? ""; }
            set { _supply_time = value; }
        }

        public System.Nullable<int> _point;
        [ProtoMember(5, IsRequired = false, Name = @"point", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int point
        {
            get { return _point ?? default(int); }
            set { _point = value; }
        }

        /// <summary>
        /// Follows the same nullable-string pattern as supply_time. OpenBoxResponse carries a field
        /// of the same name, but at tag 1.
        /// </summary>
        public string _open_box;
        [ProtoMember(6, IsRequired = false, Name = @"open_box", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string open_box
        {
            get { return _open_box ?? ""; }
            set { _open_box = value; }
        }

        public System.Nullable<int> _arenaFame;
        [ProtoMember(7, IsRequired = false, Name = @"arenaFame", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int arenaFame
        {
            get { return _arenaFame ?? default(int); }
            set { _arenaFame = value; }
        }

        public System.Nullable<int> _arenaScore;
        [ProtoMember(8, IsRequired = false, Name = @"arenaScore", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int arenaScore
        {
            get { return _arenaScore ?? default(int); }
            set { _arenaScore = value; }
        }

        public System.Nullable<int> _title;
        [ProtoMember(9, IsRequired = false, Name = @"title", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int title
        {
            get { return _title ?? default(int); }
            set { _title = value; }
        }

        public System.Nullable<int> _title_reward;
        [ProtoMember(10, IsRequired = false, Name = @"title_reward", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int title_reward
        {
            get { return _title_reward ?? default(int); }
            set { _title_reward = value; }
        }


        /// <summary>
        /// Holds data for tags this contract does not declare; protobuf-net creates it on demand
        /// and writes it back out on serialization.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The interface is implemented explicitly, so this is reachable only through IExtensible.
        /// With createIfMissing false it returns the existing store, which is null if nothing
        /// unknown has been read.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    /// <summary>
    /// Declares no fields, so it serializes to an empty payload unless extension data was captured
    /// on an earlier read.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BuyEventDoubleDropNumRequest")]
    public class BuyEventDoubleDropNumRequest : IExtensible
    {
        public BuyEventDoubleDropNumRequest() { }

        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    /// <summary>
    /// Response whose only field is the result status at tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BuyEventDoubleDropNumResponse")]
    public class BuyEventDoubleDropNumResponse : IExtensible
    {
        public BuyEventDoubleDropNumResponse() { }

        /// <summary>
        /// Public nullable result lets callers detect a missing status instead of relying on the
        /// getter's fallback.
        /// </summary>
        public System.Nullable<EventResult> _result;
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(EventResult.EVENT_SUCCESS)]
        public EventResult result
        {
            // An absent result reads as EVENT_SUCCESS. Because that is also the DefaultValue, a
            // success result is not written at all, and any reply without the field counts as
            // success.
            get { return _result ?? EventResult.EVENT_SUCCESS; }
            set { _result = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    /// <summary>
    /// Request holding event_id, difficult, a string matrix and a 64-bit ship_db_id at tags 1 to 4.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AtkEventRequest")]
    public class AtkEventRequest : IExtensible
    {
        public AtkEventRequest() { }

        public System.Nullable<int> _event_id;
        [ProtoMember(1, IsRequired = false, Name = @"event_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int event_id
        {
            get { return _event_id ?? default(int); }
            set { _event_id = value; }
        }

        public System.Nullable<int> _difficult;
        [ProtoMember(2, IsRequired = false, Name = @"difficult", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int difficult
        {
            get { return _difficult ?? default(int); }
            set { _difficult = value; }
        }

        public string _matrix;
        [ProtoMember(3, IsRequired = false, Name = @"matrix", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string matrix
        {
            get { return _matrix ?? ""; }
            set { _matrix = value; }
        }

        /// <summary>
        /// The long is sent as a plain varint, so a negative id takes the full ten bytes on the
        /// wire.
        /// </summary>
        public System.Nullable<long> _ship_db_id;
        [ProtoMember(4, IsRequired = false, Name = @"ship_db_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long ship_db_id
        {
            get { return _ship_db_id ?? default(long); }
            set { _ship_db_id = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    /// <summary>
    /// Response pairing the result status with an optional nested Battle message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AtkEventResponse")]
    public class AtkEventResponse : IExtensible
    {
        public AtkEventResponse() { }

        public System.Nullable<EventResult> _result;
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(EventResult.EVENT_SUCCESS)]
        public EventResult result
        {
            get { return _result ?? EventResult.EVENT_SUCCESS; }
            set { _result = value; }
        }

        /// <summary>
        /// A nested message has no fallback value. It is null whenever tag 2 is absent, so readers
        /// must check it before dereferencing.
        /// </summary>
        private Battle _battle = default(Battle);
        [ProtoMember(2, IsRequired = false, Name = @"battle", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Battle battle
        {
            get { return _battle; }
            set { _battle = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    /// <summary>
    /// Request with the same event_id and difficult fields as AtkEventRequest, plus a count in num.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SweepEventRequest")]
    public class SweepEventRequest : IExtensible
    {
        public SweepEventRequest() { }

        public System.Nullable<int> _event_id;
        [ProtoMember(1, IsRequired = false, Name = @"event_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int event_id
        {
            get { return _event_id ?? default(int); }
            set { _event_id = value; }
        }

        public System.Nullable<int> _difficult;
        [ProtoMember(2, IsRequired = false, Name = @"difficult", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int difficult
        {
            get { return _difficult ?? default(int); }
            set { _difficult = value; }
        }

        /// <summary>
        /// Nothing here checks the range of num. Any int, including zero or a negative value, is
        /// carried as given, and zero is not written.
        /// </summary>
        public System.Nullable<int> _num;
        [ProtoMember(3, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num
        {
            get { return _num ?? default(int); }
            set { _num = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    [Serializable, ProtoContract(Name = @"SweepEventResponse")]
    public class SweepEventResponse : IExtensible
    {
        public SweepEventResponse() { }

        public System.Nullable<EventResult> _result;
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(EventResult.EVENT_SUCCESS)]
        public EventResult result
        {
            get { return _result ?? EventResult.EVENT_SUCCESS; }
            set { _result = value; }
        }

        /// <summary>
        /// Repeated BattleReward entries; the list is empty, never null, when none arrive.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleReward> _reward = new global::System.Collections.Generic.List<BattleReward>();
        [ProtoMember(2, Name = @"reward", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<BattleReward> reward
        {
            get { return _reward; }
        }

        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    /// <summary>
    /// Request holding only event_id and difficult.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetEventEnemyRequest")]
    public class GetEventEnemyRequest : IExtensible
    {
        public GetEventEnemyRequest() { }

        public System.Nullable<int> _event_id;
        [ProtoMember(1, IsRequired = false, Name = @"event_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int event_id
        {
            get { return _event_id ?? default(int); }
            set { _event_id = value; }
        }

        public System.Nullable<int> _difficult;
        [ProtoMember(2, IsRequired = false, Name = @"difficult", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int difficult
        {
            get { return _difficult ?? default(int); }
            set { _difficult = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    [Serializable, ProtoContract(Name = @"GetEventEnemyResponse")]
    public class GetEventEnemyResponse : IExtensible
    {
        public GetEventEnemyResponse() { }

        /// <summary>
        /// Here defer is tag 1 and result is tag 2, the reverse of the other responses.
        /// protobuf-net writes fields in tag order, so declaration order in the class does not
        /// matter.
        /// </summary>
        private BattleRole _defer = default(BattleRole);
        [ProtoMember(1, IsRequired = false, Name = @"defer", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BattleRole defer
        {
            // Null when the peer sent no defer message.
            get { return _defer; }
            set { _defer = value; }
        }

        public System.Nullable<EventResult> _result;
        [ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(EventResult.EVENT_SUCCESS)]
        public EventResult result
        {
            get { return _result ?? EventResult.EVENT_SUCCESS; }
            set { _result = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    /// <summary>
    /// Request holding an event_id and a box_id, both optional ints that read as 0 when unset.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OpenBoxRequest")]
    public class OpenBoxRequest : IExtensible
    {
        public OpenBoxRequest() { }

        public System.Nullable<int> _event_id;
        [ProtoMember(1, IsRequired = false, Name = @"event_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int event_id
        {
            get { return _event_id ?? default(int); }
            set { _event_id = value; }
        }

        public System.Nullable<int> _box_id;
        [ProtoMember(2, IsRequired = false, Name = @"box_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int box_id
        {
            get { return _box_id ?? default(int); }
            set { _box_id = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    /// <summary>
    /// Response returning the open_box string at tag 1 and an optional CommonReward at tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OpenBoxResponse")]
    public class OpenBoxResponse : IExtensible
    {
        public OpenBoxResponse() { }

        public string _open_box;
        [ProtoMember(1, IsRequired = false, Name = @"open_box", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string open_box
        {
            get { return _open_box ?? ""; }
            set { _open_box = value; }
        }

        /// <summary>
        /// Null unless tag 2 arrived, so callers must check it before reading reward contents.
        /// </summary>
        private CommonReward _reward = default(CommonReward);
        [ProtoMember(2, IsRequired = false, Name = @"reward", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
