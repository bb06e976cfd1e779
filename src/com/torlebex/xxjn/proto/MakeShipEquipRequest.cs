/*
 * Defines a protobuf request with one optional 32-bit equipId at tag 1.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MakeShipEquipRequest")]
    public class MakeShipEquipRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A null field reads as 0. A 0 value is not sent because it matches the default, so unset
        /// and 0 are indistinguishable on the wire.
        /// </summary>
        public int? _equipId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"equipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int equipId
        {
            get { return _equipId ?? default(int); }
            set { _equipId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
