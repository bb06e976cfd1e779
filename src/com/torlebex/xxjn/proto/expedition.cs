/*
 * Defines protobuf-net message contracts for several request and response pairs. They cover
 * GetTitleReward, ChangeSoulBattleState, and starting, completing and cancelling an expedition.
 * Requests carry ids as optional int or long fields, and responses return a result enum, an id or
 * a nested CommonReward. Unset scalars read back as zero, or as the success member of the result
 * enum, through public nullable backing fields. StartExpeditionResponse returns a long
 * expeditionDbId, the same name and type that the complete and cancel requests send.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    /// <summary>
    /// Declares no fields, so it serializes to an empty payload apart from any captured extension
    /// data.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetTitleRewardRequest")]
    public class GetTitleRewardRequest : IExtensible
    {
        public GetTitleRewardRequest() { }

        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    [Serializable, ProtoContract(Name = @"GetTitleRewardResponse")]
    public class GetTitleRewardResponse : IExtensible
    {
        public GetTitleRewardResponse() { }

        /// <summary>
        /// This result uses EventResult, while ChangeSoulBattleStateResponse uses ExpeditionResult.
        /// Both fall back to their success member when the field is absent.
        /// </summary>
        public System.Nullable<EventResult> _result;
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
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



    [Serializable, ProtoContract(Name = @"ChangeSoulBattleStateRequest")]
    public class ChangeSoulBattleStateRequest : IExtensible
    {
        public ChangeSoulBattleStateRequest() { }

        /// <summary>
        /// A long id sent as a varint. It reads as 0 when unset; _soulDbId.HasValue distinguishes
        /// that case from an explicit 0.
        /// </summary>
        public System.Nullable<long> _soulDbId;
        [ProtoMember(1, IsRequired = false, Name = @"soulDbId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulDbId
        {
            get { return _soulDbId ?? default(long); }
            set { _soulDbId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    [Serializable, ProtoContract(Name = @"ChangeSoulBattleStateResponse")]
    public class ChangeSoulBattleStateResponse : IExtensible
    {
        public ChangeSoulBattleStateResponse() { }

        /// <summary>
        /// When unset, this reads as EXPEDITION_SUCCESS. Because that is also the DefaultValue, a
        /// success status is never written, so an empty reply decodes as success.
        /// </summary>
        public System.Nullable<ExpeditionResult> _result;
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ExpeditionResult.EXPEDITION_SUCCESS)]
        public ExpeditionResult result
        {
            get { return _result ?? ExpeditionResult.EXPEDITION_SUCCESS; }
            set { _result = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    /// <summary>
    /// Request holding an int expeditionId, a long shipDbId and six separate long soul id slots at
    /// tags 3 to 8.
    /// </summary>
    [Serializable, ProtoContract(Name = @"StartExpeditionRequest")]
    public class StartExpeditionRequest : IExtensible
    {
        public StartExpeditionRequest() { }

        public System.Nullable<int> _expeditionId;
        [ProtoMember(1, IsRequired = false, Name = @"expeditionId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int expeditionId
        {
            get { return _expeditionId ?? default(int); }
            set { _expeditionId = value; }
        }

        public System.Nullable<long> _shipDbId;
        [ProtoMember(2, IsRequired = false, Name = @"shipDbId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long shipDbId
        {
            get { return _shipDbId ?? default(long); }
            set { _shipDbId = value; }
        }

        /// <summary>
        /// The six slots are independent optional fields, not a repeated list. An unused slot stays
        /// null and reads as 0, and a slot set to 0 is also omitted on the wire, so a receiver
        /// cannot tell "empty" from "id 0".
        /// </summary>
        public System.Nullable<long> _soulDbId1;
        [ProtoMember(3, IsRequired = false, Name = @"soulDbId1", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulDbId1
        {
            get { return _soulDbId1 ?? default(long); }
            set { _soulDbId1 = value; }
        }

        public System.Nullable<long> _soulDbId2;
        [ProtoMember(4, IsRequired = false, Name = @"soulDbId2", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulDbId2
        {
            get { return _soulDbId2 ?? default(long); }
            set { _soulDbId2 = value; }
        }

        public System.Nullable<long> _soulDbId3;
        [ProtoMember(5, IsRequired = false, Name = @"soulDbId3", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulDbId3
        {
            get { return _soulDbId3 ?? default(long); }
            set { _soulDbId3 = value; }
        }

        public System.Nullable<long> _soulDbId4;
        [ProtoMember(6, IsRequired = false, Name = @"soulDbId4", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulDbId4
        {
            get { return _soulDbId4 ?? default(long); }
            set { _soulDbId4 = value; }
        }

        public System.Nullable<long> _soulDbId5;
        [ProtoMember(7, IsRequired = false, Name = @"soulDbId5", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulDbId5
        {
            get { return _soulDbId5 ?? default(long); }
            set { _soulDbId5 = value; }
        }

        /// <summary>
        /// This slot uses tag 8; adding a seventh slot would need a new, unused tag number.
        /// </summary>
        public System.Nullable<long> _soulDbId6;
        [ProtoMember(8, IsRequired = false, Name = @"soulDbId6", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulDbId6
        {
            get { return _soulDbId6 ?? default(long); }
            set { _soulDbId6 = value; }
        }

        /// <summary>
        /// Storage for undeclared tags, so a message read and written again keeps fields this
        /// contract does not know.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    [Serializable, ProtoContract(Name = @"StartExpeditionResponse")]
    public class StartExpeditionResponse : IExtensible
    {
        public StartExpeditionResponse() { }

        /// <summary>
        /// The long id created for the started expedition. It reads as 0 when the server omitted
        /// it.
        /// </summary>
        public System.Nullable<long> _expeditionDbId;
        [ProtoMember(1, IsRequired = false, Name = @"expeditionDbId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long expeditionDbId
        {
            get { return _expeditionDbId ?? default(long); }
            set { _expeditionDbId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    [Serializable, ProtoContract(Name = @"CompleteExpeditionRequest")]
    public class CompleteExpeditionRequest : IExtensible
    {
        public CompleteExpeditionRequest() { }

        /// <summary>
        /// Sends back the long expeditionDbId taken from StartExpeditionResponse.
        /// </summary>
        public System.Nullable<long> _expeditionDbId;
        [ProtoMember(1, IsRequired = false, Name = @"expeditionDbId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long expeditionDbId
        {
            get { return _expeditionDbId ?? default(long); }
            set { _expeditionDbId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    [Serializable, ProtoContract(Name = @"CompleteExpeditionResponse")]
    public class CompleteExpeditionResponse : IExtensible
    {
        public CompleteExpeditionResponse() { }

        /// <summary>
        /// The response reports the int expeditionId, not the long database id sent in the request.
        /// </summary>
        public System.Nullable<int> _expeditionId;
        [ProtoMember(1, IsRequired = false, Name = @"expeditionId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int expeditionId
        {
            get { return _expeditionId ?? default(int); }
            set { _expeditionId = value; }
        }

        /// <summary>
        /// The nested CommonReward is null when tag 2 is absent, so callers must check it before
        /// use.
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



    [Serializable, ProtoContract(Name = @"CancelExpeditionRequest")]
    public class CancelExpeditionRequest : IExtensible
    {
        public CancelExpeditionRequest() { }

        /// <summary>
        /// Carries the same long expeditionDbId as CompleteExpeditionRequest, under tag 1.
        /// </summary>
        public System.Nullable<long> _expeditionDbId;
        [ProtoMember(1, IsRequired = false, Name = @"expeditionDbId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long expeditionDbId
        {
            get { return _expeditionDbId ?? default(long); }
            set { _expeditionDbId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    [Serializable, ProtoContract(Name = @"CancelExpeditionResponse")]
    public class CancelExpeditionResponse : IExtensible
    {
        public CancelExpeditionResponse() { }

        /// <summary>
        /// Like CompleteExpeditionResponse, this returns the int expeditionId, but without any
        /// reward field.
        /// </summary>
        public System.Nullable<int> _expeditionId;
        [ProtoMember(1, IsRequired = false, Name = @"expeditionId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int expeditionId
        {
            get { return _expeditionId ?? default(int); }
            set { _expeditionId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
