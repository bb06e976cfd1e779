/*
 * Holds an optional SoulResult as protobuf field 1, varint-encoded. Unknown fields are kept in an
 * extension object.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RefactorPreparedResponse")]
	public class RefactorPreparedResponse : global::ProtoBuf.IExtensible
	{
		public RefactorPreparedResponse() {}
		
		/// <summary>
		/// A reply lacking field 1 leaves this null and result then reads SOUL_SUCCESS, so check
		/// _result to tell an absent result from a real success.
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
