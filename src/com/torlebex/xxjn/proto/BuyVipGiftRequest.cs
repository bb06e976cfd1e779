/*
 * Holds one optional integer, vipLv, as protobuf field 1. Unknown wire fields are kept in an
 * extension object for later re-serialisation.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyVipGiftRequest")]
	public class BuyVipGiftRequest : global::ProtoBuf.IExtensible
	{
		public BuyVipGiftRequest() {}
		
		/// <summary>
		/// Stays null until vipLv is assigned or read from the wire, and the getter then yields 0,
		/// matching the declared default.
		/// </summary>
		public int? _vipLv;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"vipLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vipLv
		{
			get { return _vipLv ?? default(int); }
			set { _vipLv = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
