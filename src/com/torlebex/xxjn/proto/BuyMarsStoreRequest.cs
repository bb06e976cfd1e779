/*
 * Holds one optional integer, pos, as protobuf field 1. Unknown wire fields go into an extension
 * object, so they survive being read and written again.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyMarsStoreRequest")]
	public class BuyMarsStoreRequest : global::ProtoBuf.IExtensible
	{
		public BuyMarsStoreRequest() {}
		
		/// <summary>
		/// Null means pos was never assigned, and the getter then returns 0, so an unset pos and a
		/// pos of 0 look the same through pos.
		/// </summary>
		public int? _pos;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pos
		{
			get { return _pos ?? default(int); }
			set { _pos = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
