/*
 * Holds an optional SoulResult as protobuf field 1. Unrecognised wire fields are stored in a
 * lazily created extension object.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RefactorResetResponse")]
	public class RefactorResetResponse : global::ProtoBuf.IExtensible
	{
		public RefactorResetResponse() {}
		
		/// <summary>
		/// An omitted field 1 leaves this null and result falls back to SOUL_SUCCESS, so _result is
		/// the only way to spot a missing value.
		/// </summary>
		public com.torlebex.xxjn.proto.SoulResult? _result;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
