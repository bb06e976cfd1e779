/*
 * Defines a protobuf request with a single optional 64-bit id at tag 1.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RemouldSoulRequest")]
    public class RemouldSoulRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The getter maps null to 0, and 0 is skipped when writing as the default. A receiver sees
        /// no difference between 0 and unset.
        /// </summary>
        public long? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id
        {
            get { return _id ?? default(long); }
            set { _id = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
