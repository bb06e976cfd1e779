/*
 * Defines a protobuf request with two optional 64-bit ids, rsId at tag 1 and id at tag 2, plus a
 * 32-bit num at tag 3.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpSoulLvRequest")]
    public class UpSoulLvRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All three fields share one rule: a null backing field reads as 0, and 0 is not written
        /// because it is the default. For example, a request with rsId 5, id unset and num 0
        /// serializes only tag 1.
        /// </summary>
        public long? _rsId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long rsId
        {
            get { return _rsId ?? default(long); }
            set { _rsId = value; }
        }

        public long? _id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id
        {
            get { return _id ?? default(long); }
            set { _id = value; }
        }

        /// <summary>
        /// Encoded as a two's-complement varint, so a negative num costs ten bytes on the wire.
        /// </summary>
        public int? _num;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num
        {
            get { return _num ?? default(int); }
            set { _num = value; }
        }

        /// <summary>
        /// Holds undeclared fields from received bytes so they are written back out on
        /// re-serialization. Extensible allocates it only when called with createIfMissing true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
