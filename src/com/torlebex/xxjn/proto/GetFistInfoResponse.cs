/*
 * Reports four optional integers, tags 1, 2, 4 and 5, as a protobuf-net message; each getter
 * returns 0 when its value is unset, and no field uses tag 3.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFistInfoResponse")]
	public class GetFistInfoResponse : global::ProtoBuf.IExtensible
	{
        /// <summary>
        /// These ints use TwosComplement, the plain varint form, so small non-negative counts take
        /// one or two bytes while any negative value takes ten.
        /// </summary>
        public int? _wins;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"wins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int wins
        {
            get { return _wins ?? default(int); }
            set { _wins = value; }
        }

        public int? _fails;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fails", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int fails
        {
            get { return _fails ?? default(int); }
            set { _fails = value; }
        }

        /// <summary>
        /// Tag 3 is skipped between fails and equal, so a tag 3 field arriving on the wire is not
        /// mapped to any property and lands in the extension object instead.
        /// </summary>
        public int? _equal;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"equal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int equal
        {
            get { return _equal ?? default(int); }
            set { _equal = value; }
        }

        public int? _fist_num;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fist_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int fist_num
        {
            get { return _fist_num ?? default(int); }
            set { _fist_num = value; }
        }

        private ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
