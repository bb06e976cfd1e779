/*
 * Describes one entry with three optional integers, id, leftNum and pos, as protobuf fields 1 to
 * 3. GetMarsStoreResponse holds a list of these.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StoreItem")]
	public class StoreItem : global::ProtoBuf.IExtensible
	{
		public StoreItem() {}
		
		/// <summary>
		/// Each field in this class follows the same pattern: it is null until set, and its getter
		/// returns 0 in that case.
		/// </summary>
		public int? _id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id ?? default(int); }
			set { _id = value; }
		}
		
		/// <summary>
		/// An unset leftNum reads 0, the same as a sent 0, and _leftNum is null only in the first
		/// case.
		/// </summary>
		public int? _leftNum;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"leftNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int leftNum
		{
			get { return _leftNum ?? default(int); }
			set { _leftNum = value; }
		}
		
		public int? _pos;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
