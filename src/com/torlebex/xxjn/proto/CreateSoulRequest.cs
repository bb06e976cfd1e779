/*
 * Defines a protobuf request with one optional 32-bit soulId at tag 1, encoded as a
 * two's-complement varint.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CreateSoulRequest")]
    public class CreateSoulRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Setting 0 produces the same bytes as never setting the field, because 0 is the declared
        /// default and is skipped. Assigning null here resets the field to unset.
        /// </summary>
        public int? _soulId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"soulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int soulId
        {
            get { return _soulId ?? default(int); }
            set { _soulId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
