/*
 * Carries two long identifiers, two ints and a repeated list of longs through protobuf-net. Each
 * scalar follows one pattern: a public nullable field stays null until assigned, and the property
 * returns 0 in that case. A value equal to the DefaultValue of 0 is left off the wire. The list is
 * created with the object and never replaced, so callers fill it in place rather than assign it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheExpedition")]
        public  class CacheExpedition : global::ProtoBuf.IExtensible
        {
            public CacheExpedition() {}
            
            /// <summary>
            /// Written as a plain varint, so a negative id costs ten bytes on the wire. Positive
            /// values stay short; for example, 300 takes two bytes.
            /// </summary>
            public long? _expeditionDbId;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"expeditionDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long expeditionDbId
            {
                get { return _expeditionDbId ?? default(long); }
                set { _expeditionDbId = value; }
            }

            public int? _expeditionId;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"expeditionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int expeditionId
            {
                get { return _expeditionId ?? default(int); }
                set { _expeditionId = value; }
            }

            public int? _startTime;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int startTime
            {
                get { return _startTime ?? default(int); }
                set { _startTime = value; }
            }
  
            /// <summary>
            /// protobuf-net adds decoded elements to this existing list, so deserializing into an
            /// instance that already holds entries appends to them. With no IsPacked setting, each
            /// element goes out under its own tag 4.
            /// </summary>
            private readonly List<long> _soulDbId = new  List<long>();
            [global::ProtoBuf.ProtoMember(4, Name=@"soulDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public List<long> soulDbId { get { return _soulDbId; } }
            public long? _shipDbId;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shipDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long shipDbId
            {
                get { return _shipDbId ?? default(long); }
                set { _shipDbId = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}
