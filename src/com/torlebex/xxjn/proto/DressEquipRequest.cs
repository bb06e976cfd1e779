/*
 * Defines a protobuf request with two optional 64-bit ids: equipDbId at tag 1 and soulDbId at tag
 * 2.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DressEquipRequest")]
    public class DressEquipRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both ids follow the same rule: a null backing field reads as 0, and a value of 0 is not
        /// serialized. An unset id and an id of 0 therefore look identical to the receiver.
        /// </summary>
        public long? _equipDbId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"equipDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long equipDbId
        {
            get { return _equipDbId ?? default(long); }
            set { _equipDbId = value; }
        }

        public long? _soulDbId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"soulDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulDbId
        {
            get { return _soulDbId ?? default(long); }
            set { _soulDbId = value; }
        }

        /// <summary>
        /// Holds fields from incoming bytes that this contract does not declare, so they are kept
        /// if the object is serialized again. The Extensible helper creates it only when asked with
        /// createIfMissing true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
