/*
 * Defines a protobuf-net message of two ints and two strings, tags 1 to 4, all marked required,
 * with private backing fields and no fallback values, so the properties return exactly what was
 * stored.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MHRRechargeEntryRequest")]
	public class MHRRechargeEntryRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Unlike the optional messages, these ints are not nullable, so an unassigned id is 0, and
		/// IsRequired makes protobuf-net write it even then.
		/// </summary>
		private int _act_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int act_id
		{
			get { return _act_id; }
			set { _act_id = value; }
		}

        private int _entry_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int entry_id
        {
            get { return _entry_id; }
            set { _entry_id = value; }
        }
		
        /// <summary>
        /// No null-to-empty fallback exists here, so channel and buyer return null until assigned.
        /// </summary>
        private string _channel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string channel
        {
            get { return _channel; }
            set { _channel = value; }
        }

        private string _buyer;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"buyer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string buyer
        {
            get { return _buyer; }
            set { _buyer = value; }
        }

        private ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
