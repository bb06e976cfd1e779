/*
 * Holds two optional integers, type and id, as protobuf fields 1 and 2. Unknown wire fields are
 * kept in an extension object.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecTaskRequest")]
	public class RecTaskRequest : global::ProtoBuf.IExtensible
	{
		public RecTaskRequest() {}
		
		/// <summary>
		/// Null until set, and type then reads 0.
		/// </summary>
		public int? _type;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type ?? default(int); }
			set { _type = value; }
		}
		
		/// <summary>
		/// Independent of type, so either may be set alone; setting only type = 3 reads back as
		/// type 3 and id 0.
		/// </summary>
		public int? _id;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id ?? default(int); }
			set { _id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
