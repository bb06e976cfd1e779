/*
 * Wraps a single optional long under tag 1 for protobuf-net. The public nullable field is null
 * until set, and the property then reads 0. A value of 0 is not written because it equals the
 * declared default, so an empty message and one holding 0 decode alike.
 */
using System;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheReddot")]
        public  class CacheReddot : global::ProtoBuf.IExtensible
        {
            public CacheReddot() {}
            
            public long? _type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long type
            {
                get { return _type ?? default(long); }
                set { _type = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}
