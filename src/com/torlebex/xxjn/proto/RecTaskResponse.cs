/*
 * Carries a TaskResult, an optional integer type and an optional CommonReward sub-message under
 * protobuf tags 1, 2 and 3. Unknown fields are kept in an extension object.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecTaskResponse")]
	public class RecTaskResponse : global::ProtoBuf.IExtensible
	{
		public RecTaskResponse() {}
		
		/// <summary>
		/// An absent result reads TASK_SUCCESS, and only a null _result reveals that it was not
		/// sent.
		/// </summary>
		public com.torlebex.xxjn.proto.TaskResult? _result;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(com.torlebex.xxjn.proto.TaskResult.TASK_SUCCESS)]
		public com.torlebex.xxjn.proto.TaskResult result
		{
			get { return _result ?? com.torlebex.xxjn.proto.TaskResult.TASK_SUCCESS; }
			set { _result = value; }
		}
		
		/// <summary>
		/// Null until set, and type then reads 0.
		/// </summary>
		public int? _type;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type ?? default(int); }
			set { _type = value; }
		}
		
		/// <summary>
		/// Unlike the scalar fields there is no fallback: reward stays null when field 3 is absent,
		/// so callers must null-check it before reading it.
		/// </summary>
		private com.torlebex.xxjn.proto.CommonReward _reward = null;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public com.torlebex.xxjn.proto.CommonReward reward
		{
			get { return _reward; }
			set { _reward = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
