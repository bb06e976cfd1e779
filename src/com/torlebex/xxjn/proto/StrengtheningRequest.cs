/*
 * Holds one 64-bit integer, soulDbId, as a required protobuf field 1. Unknown wire fields are kept
 * in an extension object.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StrengtheningRequest")]
	public class StrengtheningRequest : global::ProtoBuf.IExtensible
	{
		public StrengtheningRequest() {}
		
		/// <summary>
		/// A plain, non-nullable field marked IsRequired, so soulDbId is written even when it is 0,
		/// and it is 0 if never set.
		/// </summary>
		private long _soulDbId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"soulDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long soulDbId
		{
			get { return _soulDbId; }
			set { _soulDbId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
