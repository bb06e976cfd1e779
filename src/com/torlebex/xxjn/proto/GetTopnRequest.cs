/*
 * Holds one optional string, type, as protobuf field 1. Unknown wire fields are kept in an
 * extension object.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTopnRequest")]
	public class GetTopnRequest : global::ProtoBuf.IExtensible
	{
		public GetTopnRequest() {}
		
		/// <summary>
		/// May be null, but the getter substitutes an empty string, so callers reading type never
		/// get null.
		/// </summary>
		public string _type;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string type
		{
			get { return _type ?? ""; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
