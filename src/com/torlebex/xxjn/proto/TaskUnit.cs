/*
 * Describes one task entry with three optional integers, id, num and max_num, as protobuf fields 1
 * to 3. GetTaskListResponse carries a list of these.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskUnit")]
	public class TaskUnit : global::ProtoBuf.IExtensible
	{
		public TaskUnit() {}
		
		/// <summary>
		/// Each backing field is null until set, and its getter returns 0 in that case.
		/// </summary>
		public int? _id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id ?? default(int); }
			set { _id = value; }
		}
		
		public int? _num;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num ?? default(int); }
			set { _num = value; }
		}
		
		/// <summary>
		/// num and max_num are stored independently, and nothing here keeps num at or below
		/// max_num; an unset max_num reads 0.
		/// </summary>
		public int? _max_num;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"max_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int max_num
		{
			get { return _max_num ?? default(int); }
			set { _max_num = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
