/*
 * Describes one entry of two optional ints, tags 1 and 2, as a protobuf-net message; it is the
 * element type of the repeated list in GetVIPFirstResponse.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VIPFirstUnit")]
	public class VIPFirstUnit : global::ProtoBuf.IExtensible
	{
        public VIPFirstUnit() {}

        public int? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }

        /// <summary>
        /// This is an int, so any value, not only 0 or 1, can be stored and sent; an unset value
        /// reads as 0 through the property, the same as an explicit 0.
        /// </summary>
        public int? _is_First;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_First", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int is_First
        {
            get { return _is_First ?? default(int); }
            set { _is_First = value; }
        }

        private ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
