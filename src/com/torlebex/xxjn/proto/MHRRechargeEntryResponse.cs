/*
 * Holds two required strings, tags 1 and 2, in a protobuf-net message, with private fields read
 * and written without any default substitution.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MHRRechargeEntryResponse")]
	public class MHRRechargeEntryResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Both entry_dat and sign stay null until set before serialization; nothing here checks
		/// the sign against the data.
		/// </summary>
		private string _entry_dat;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"entry_dat", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string entry_dat
		{
			get { return _entry_dat; }
			set { _entry_dat = value; }
		}

        private string _sign;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sign
        {
            get { return _sign; }
            set { _sign = value;}
        }

        private ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
