/*
 * Holds one optional 64-bit integer, soulDbId, as protobuf field 1. Unknown wire fields are kept
 * in an extension object.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RefactorPreparedRequest")]
	public class RefactorPreparedRequest : global::ProtoBuf.IExtensible
	{
		public RefactorPreparedRequest() {}
		
		/// <summary>
		/// Null until assigned, and the getter then returns 0, so an unset soulDbId and a soulDbId
		/// of 0 read the same.
		/// </summary>
		public long? _soulDbId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"soulDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long soulDbId
		{
			get { return _soulDbId ?? default(long); }
			set { _soulDbId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
