/*
 * Holds an optional SoulResult as protobuf field 1. Any unrecognised wire fields are kept in an
 * extension object.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OneKeyUninstallResponse")]
	public class OneKeyUninstallResponse : global::ProtoBuf.IExtensible
	{
		public OneKeyUninstallResponse() {}
		
		/// <summary>
		/// An omitted field 1 leaves this null and result falls back to SOUL_SUCCESS, so test
		/// _result for null to detect a missing result.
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
