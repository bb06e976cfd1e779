/*
 * Defines a protobuf request with a single optional 64-bit soulDbId at tag 1, encoded as a
 * two's-complement varint.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"OneKeyStrengthenRequest")]
    public class OneKeyStrengthenRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null reads as 0, and 0 matches the default and is not serialized. An unset soulDbId and
        /// a soulDbId of 0 produce the same bytes.
        /// </summary>
        public long? _soulDbId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"soulDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulDbId
        {
            get { return _soulDbId ?? default(long); }
            set { _soulDbId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
