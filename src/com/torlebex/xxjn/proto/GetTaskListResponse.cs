/*
 * Carries an optional integer type, a repeated TaskUnit list and a TaskResult under protobuf tags
 * 1, 2 and 3. Unknown fields are kept in an extension object.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTaskListResponse")]
	public class GetTaskListResponse : global::ProtoBuf.IExtensible
	{
		public GetTaskListResponse() {}
		
		public int? _type;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type ?? default(int); }
			set { _type = value; }
		}
		
		/// <summary>
		/// Created with the object and never replaced, so deserialisation appends TaskUnit entries
		/// here, and a reply with no units leaves it empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<com.torlebex.xxjn.proto.TaskUnit> _unit = new global::System.Collections.Generic.List<com.torlebex.xxjn.proto.TaskUnit>();
		[global::ProtoBuf.ProtoMember(2, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.torlebex.xxjn.proto.TaskUnit> unit
		{
			get { return _unit; }
		}
	
		/// <summary>
		/// When the reply omits field 3 this stays null and result reads TASK_SUCCESS, so absence
		/// and success cannot be told apart without checking _result.
		/// </summary>
		public com.torlebex.xxjn.proto.TaskResult? _result;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(com.torlebex.xxjn.proto.TaskResult.TASK_SUCCESS)]
		public com.torlebex.xxjn.proto.TaskResult result
		{
			get { return _result ?? com.torlebex.xxjn.proto.TaskResult.TASK_SUCCESS; }
			set { _result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
