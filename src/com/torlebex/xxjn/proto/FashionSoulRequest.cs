/*
 * Defines a protobuf request with a single optional 64-bit rsId at tag 1, encoded as a
 * two's-complement varint.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FashionSoulRequest")]
    public class FashionSoulRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A null field reads as 0, and 0 is the default that goes unwritten. Sending rsId 0
        /// therefore gives the same empty message as leaving it unset.
        /// </summary>
        public long? _rsId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long rsId
        {
            get { return _rsId ?? default(long); }
            set { _rsId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
