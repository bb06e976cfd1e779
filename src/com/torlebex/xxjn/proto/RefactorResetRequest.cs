/*
 * Holds one optional 64-bit integer, soulDbId, as protobuf field 1. Unrecognised wire fields are
 * kept in an extension object.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RefactorResetRequest")]
	public class RefactorResetRequest : global::ProtoBuf.IExtensible
	{
		public RefactorResetRequest() {}
		
		/// <summary>
		/// Null until assigned, and the getter maps that to 0, so callers cannot tell through
		/// soulDbId whether it was sent.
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
