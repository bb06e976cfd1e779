/*
 * Defines a protobuf response holding one SoulResult at tag 1.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RemouldSoulResponse")]
    public class RemouldSoulResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null, or bytes lacking tag 1, read as SOUL_SUCCESS. An explicit SOUL_SUCCESS is the
        /// default and is not written, so both decode the same.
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
