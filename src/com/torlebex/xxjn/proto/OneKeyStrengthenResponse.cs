/*
 * Holds an optional SoulResult as protobuf field 1, varint-encoded. Unknown fields are kept in an
 * extension object.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OneKeyStrengthenResponse")]
	public class OneKeyStrengthenResponse : global::ProtoBuf.IExtensible
	{
		public OneKeyStrengthenResponse() {}
		
		/// <summary>
		/// Null when field 1 was not sent, and result then reports SOUL_SUCCESS, so a bare empty
		/// message reads as success unless _result is checked.
		/// </summary>
		public com.torlebex.xxjn.proto.SoulResult? _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(com.torlebex.xxjn.proto.SoulResult.SOUL_SUCCESS)]
		public com.torlebex.xxjn.proto.SoulResult result
		{
			get { return _result ?? com.torlebex.xxjn.proto.SoulResult.SOUL_SUCCESS; }
			set { _result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
