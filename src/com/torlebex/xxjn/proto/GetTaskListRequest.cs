/*
 * Holds one optional integer, type, as protobuf field 1. Unrecognised wire fields are kept in an
 * extension object.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTaskListRequest")]
	public class GetTaskListRequest : global::ProtoBuf.IExtensible
	{
		public GetTaskListRequest() {}
		
		/// <summary>
		/// Left null until assigned, and the getter maps that to 0, so a request built without
		/// setting type still reads as type 0.
		/// </summary>
		public int? _type;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
