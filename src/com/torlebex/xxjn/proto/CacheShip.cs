/*
 * Serializes one record of ints and longs plus three repeated lists through protobuf-net. Each
 * scalar shares one pattern: a public nullable field marks whether a value was set, the property
 * reads 0 when it was not, and zero values are left out of the output. The lists are created once
 * per instance and exposed as get-only references. Code adds to or clears them in place, and
 * protobuf-net fills them the same way when it reads.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheShip")]
        public  class CacheShip : global::ProtoBuf.IExtensible
        {
            public CacheShip() {}
            
            public long? _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long id
            {
                get { return _id ?? default(long); }
                set { _id = value; }
            }

            public int? _shipId;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int shipId
            {
                get { return _shipId ?? default(int); }
                set { _shipId = value; }
            }

            /// <summary>
            /// Tags 3 to 8 have no member here. Any such fields in the input land in the extension
            /// object and are written back on the next serialization.
            /// </summary>
            public int? _onBattle;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"onBattle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int onBattle
            {
                get { return _onBattle ?? default(int); }
                set { _onBattle = value; }
            }
  
            /// <summary>
            /// Holds longs, while skillFieldUnlock holds ints. Both use varint encoding without
            /// packing, so a list of three elements produces three separate tag-10 entries.
            /// </summary>
            private readonly List<long> _skillId = new  List<long>();
            [global::ProtoBuf.ProtoMember(10, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public List<long> skillId { get { return _skillId; } }
            public int? _onExpedition;
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"onExpedition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int onExpedition
            {
                get { return _onExpedition ?? default(int); }
                set { _onExpedition = value; }
            }

            public int? _level;
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level ?? default(int); }
                set { _level = value; }
            }
  
            private readonly List<int> _skillFieldUnlock = new  List<int>();
            [global::ProtoBuf.ProtoMember(13, Name=@"skillFieldUnlock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public List<int> skillFieldUnlock { get { return _skillFieldUnlock; } }
            public int? _durable;
            [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"durable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int durable
            {
                get { return _durable ?? default(int); }
                set { _durable = value; }
            }
  
            /// <summary>
            /// Deserializing into an instance that already has entries appends the decoded ids
            /// after them rather than replacing the list. Clear it first when reusing an object.
            /// </summary>
            private readonly List<long> _equipId = new  List<long>();
            [global::ProtoBuf.ProtoMember(15, Name=@"equipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public List<long> equipId { get { return _equipId; } }
            /// <summary>
            /// Created lazily by Extensible.GetExtensionObject through the ref argument when
            /// createIfMissing is true. It holds any tags in the input that this class does not
            /// declare.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}
