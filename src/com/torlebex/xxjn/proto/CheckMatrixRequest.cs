/*
 * Defines a protobuf request with four optional fields: a string at tag 1, two 64-bit integers at
 * tags 2 and 3, and a 32-bit integer at tag 4. Each value lives in a public backing field that can
 * be null, where null means unset and the property then reads an empty or zero default.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CheckMatrixRequest")]
    public class CheckMatrixRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means unset, and the getter turns it into an empty string. Because the declared
        /// default is also empty, protobuf-net leaves an empty string off the wire, so empty and
        /// unset look the same after a round trip.
        /// </summary>
        public string _matrix;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"matrix", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string matrix
        {
            get { return _matrix ?? ""; }
            set { _matrix = value; }
        }

        /// <summary>
        /// Tags 2 to 4 are varints of the plain two's-complement value. For example, 300 takes two
        /// bytes, but any negative number takes ten.
        /// </summary>
        public long? _rsId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long rsId
        {
            get { return _rsId?? default(long); }
            set { _rsId = value; }
        }
        
        public long? _cheerRid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"cheerRid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long cheerRid
        {
            get { return _cheerRid ?? default(long); }
            set { _cheerRid = value; }
        }
        
        public int? _fight_type;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"fight_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fight_type
        {
            get { return _fight_type ?? default(int); }
            set { _fight_type = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
