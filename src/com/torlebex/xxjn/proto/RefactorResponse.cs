/*
 * Holds an optional SoulResult and an optional integer type as protobuf fields 1 and 2. Unknown
 * wire fields are kept in an extension object.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RefactorResponse")]
	public class RefactorResponse : global::ProtoBuf.IExtensible
	{
		public RefactorResponse() {}
		
		/// <summary>
		/// Null when the reply omits field 1, and result then reads SOUL_SUCCESS rather than
		/// signalling that it is absent.
		/// </summary>
		public com.torlebex.xxjn.proto.SoulResult? _result;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(com.torlebex.xxjn.proto.SoulResult.SOUL_SUCCESS)]
		public com.torlebex.xxjn.proto.SoulResult result
		{
			get { return _result ?? com.torlebex.xxjn.proto.SoulResult.SOUL_SUCCESS; }
			set { _result = value; }
		}
		
		/// <summary>
		/// Null until set, and type then reads 0; for example, a reply that carries only result
		/// gives type 0.
		/// </summary>
		public int? _type;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type ?? default(int); }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
