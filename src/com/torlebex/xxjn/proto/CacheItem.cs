/*
 * Describes one cached entry as a protobuf-net message of six optional numeric members, two long
 * and four int. Each property wraps a public nullable field: reads return 0 while the field is
 * null, and writes store the value. protobuf-net skips any member whose value is 0, because that
 * matches its DefaultValue. Deserializing calls a setter only for tags found in the input.
 */
using System;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheItem")]
        public  class CacheItem : global::ProtoBuf.IExtensible
        {

            public CacheItem() {}
            
            public long? _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long id
            {
                get { return _id ?? default(long); }
                set { _id = value; }
            }

            public int? _itemId;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int itemId
            {
                get { return _itemId ?? default(int); }
                set { _itemId = value; }
            }

            public int? _num;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int num
            {
                get { return _num ?? default(int); }
                set { _num = value; }
            }

            public int? _level;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level ?? default(int); }
                set { _level = value; }
            }
            /// <summary>
            /// Tags jump from 4 to 7 here, and this class declares nothing for 5 or 6. If the input
            /// carries those tags, protobuf-net keeps them in the extension object and writes them
            /// back out on the next serialization instead of dropping them.
            /// </summary>
            public long? _ownerId;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ownerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long ownerId
            {
                get { return _ownerId ?? default(long); }
                set { _ownerId = value; }
            }

            public int? _sellPrice;
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"sellPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int sellPrice
            {
                get { return _sellPrice ?? default(int); }
                set { _sellPrice = value; }
            }
            /// <summary>
            /// Stays null until protobuf-net or a caller asks for it with createIfMissing set to
            /// true. Extensible.GetExtensionObject then creates it and stores it through the ref
            /// argument.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}
