/*
 * Holds a StoreResult reply as optional protobuf field 1, written as a varint. Unknown wire fields
 * are kept in an extension object.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyMarsStoreResponse")]
	public class BuyMarsStoreResponse : global::ProtoBuf.IExtensible
	{
		public BuyMarsStoreResponse() {}
		
		/// <summary>
		/// If result never arrived, _result stays null and the getter reports STORE_SUCCESS, so
		/// check _result for null to tell an absent result from a real success.
		/// </summary>
		public com.torlebex.xxjn.proto.StoreResult? _result;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(com.torlebex.xxjn.proto.StoreResult.STORE_SUCCESS)]
		public com.torlebex.xxjn.proto.StoreResult result
		{
			get { return _result ?? com.torlebex.xxjn.proto.StoreResult.STORE_SUCCESS; }
			set { _result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
