/*
 * Holds an optional 64-bit soulDbId and an optional integer type as protobuf fields 1 and 2.
 * Unknown wire fields are kept in an extension object.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RefactorRequest")]
	public class RefactorRequest : global::ProtoBuf.IExtensible
	{
		public RefactorRequest() {}
		
		/// <summary>
		/// Null until assigned, and soulDbId then reads 0.
		/// </summary>
		public long? _soulDbId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"soulDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long soulDbId
		{
			get { return _soulDbId ?? default(long); }
			set { _soulDbId = value; }
		}
		
		/// <summary>
		/// Set independently of soulDbId, and an unset type reads 0, so a request that carries only
		/// soulDbId reads as type 0.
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
