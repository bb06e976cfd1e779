/*
 * Holds four optional integers as a protobuf-net message. Each public int? field records whether a
 * value was ever assigned, and its paired property reads that field, giving 0 when it is null.
 * When writing, protobuf-net reads the properties, sends them as varints under tags 1 to 4, and
 * skips any that equal the declared default of 0. When reading, it calls a setter only for tags
 * present in the input, so absent ones leave their field null.
 */
using System;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheEctype")]
        public  class CacheEctype : global::ProtoBuf.IExtensible
        {
            public CacheEctype() {}
            
            /// <summary>
            /// Null means never set, and assigning through the property or directly here both count
            /// as set. A stored 0 still matches the default and is not written, so after a round
            /// trip it comes back as null.
            /// </summary>
            public int? _ectypeId;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ectypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int ectypeId
            {
                get { return _ectypeId ?? default(int); }
                set { _ectypeId = value; }
            }

            public int? _star;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int star
            {
                get { return _star ?? default(int); }
                set { _star = value; }
            }

            public int? _dayAtkNum;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dayAtkNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int dayAtkNum
            {
                get { return _dayAtkNum ?? default(int); }
                set { _dayAtkNum = value; }
            }
            public int? _dayResetNum;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dayResetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int dayResetNum
            {
                get { return _dayResetNum ?? default(int); }
                set { _dayResetNum = value; }
            }
            /// <summary>
            /// Holds tags from the input that this class declares no member for. protobuf-net
            /// writes them back out on the next serialization.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}
