/*
 * Holds three optional numbers as a protobuf-net message: two longs under tags 1 and 3 and an int
 * under tag 2. Each property reads its public nullable field and gives 0 when that field is null,
 * and setting a value stores it. Any value of 0 is skipped when writing because it matches the
 * DefaultValue.
 */
using System;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheShipEquipItem")]
        public  class CacheShipEquipItem : global::ProtoBuf.IExtensible
        {

            public CacheShipEquipItem() {}
            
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
            /// <summary>
            /// A negative value here is accepted, but as a two's-complement varint it always takes
            /// ten bytes. A 0 is written as nothing at all.
            /// </summary>
            public long? _ownerId;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ownerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long ownerId
            {
                get { return _ownerId ?? default(long); }
                set { _ownerId = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}
