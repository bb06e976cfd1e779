/*
 * Stores one long and two ints under tags 1 to 3 for protobuf-net. A null public field means the
 * member was never set, and it reads as 0 through its property. protobuf-net writes only non-zero
 * values and calls a setter only for tags present in the input, so missing members stay null after
 * decoding.
 */
using System;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheShipskill")]
        public  class CacheShipskill : global::ProtoBuf.IExtensible
        {

            public CacheShipskill() {}
            
            public long? _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long id
            {
                get { return _id ?? default(long); }
                set { _id = value; }
            }
            public int? _skillId;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int skillId
            {
                get { return _skillId ?? default(int); }
                set { _skillId = value; }
            }

            /// <summary>
            /// Reading returns 0 both when nothing was decoded and when 0 was assigned. Check
            /// _skillLv for null to tell an absent value from a set one.
            /// </summary>
            public int? _skillLv;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skillLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int skillLv
            {
                get { return _skillLv ?? default(int); }
                set { _skillLv = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}
