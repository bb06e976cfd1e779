/*
 * Defines a protobuf response whose only field is a SoulResult at tag 1. That field is written as
 * the enum's integer value.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CheckMatrixResponse")]
    public class CheckMatrixResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A null backing field, or received bytes without tag 1, reads as SOUL_SUCCESS. An
        /// explicit SOUL_SUCCESS equals the default and is not written, so an empty message decodes
        /// as success.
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
