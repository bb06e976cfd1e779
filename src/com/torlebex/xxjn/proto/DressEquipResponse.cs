/*
 * Defines a protobuf response with one SoulResult at tag 1, sent as the enum's integer.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DressEquipResponse")]
    public class DressEquipResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A null field or a missing tag 1 reads as SOUL_SUCCESS. An explicit SOUL_SUCCESS is left
        /// unwritten as the default, so both cases decode the same.
        /// </summary>
        public global::com.torlebex.xxjn.proto.SoulResult? _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(SoulResult.SOUL_SUCCESS)]
        public SoulResult result
        {
            get { return _result ?? SoulResult.SOUL_SUCCESS; }
            set { _result = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
