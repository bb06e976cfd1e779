/*
 * Defines a protobuf response with one optional 64-bit equipDbId at tag 1 and no result code.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MakeShipEquipResponse")]
    public class MakeShipEquipResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The getter returns 0 when the field is null or tag 1 was absent. A sent value of 0 is
        /// omitted as the default, so both cases read the same.
        /// </summary>
        public long? _equipDbId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"equipDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long equipDbId
        {
            get { return _equipDbId ?? default(long); }
            set { _equipDbId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
