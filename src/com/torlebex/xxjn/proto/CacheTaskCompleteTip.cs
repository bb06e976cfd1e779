/*
 * Holds one optional int under tag 1 for protobuf-net. The public nullable field is null until
 * assigned, and the property reads 0 in that case. A 0 is left out of the output, so the message
 * then encodes to no bytes apart from any unknown tags kept in the extension object.
 */
using System;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheTaskCompleteTip")]
        public  class CacheTaskCompleteTip : global::ProtoBuf.IExtensible
        {

            public CacheTaskCompleteTip() {}
            
            public int? _type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get { return _type ?? default(int); }
                set { _type = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}
