/*
 * Protobuf-net push message with three optional integers: two counts and end_time. Each uses a
 * nullable backing field that is null when the field was not decoded, and a getter that returns 0
 * in that case.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, ProtoContract(Name=@"PushAllClientLoaded")]
	public class PushAllClientLoaded : global::ProtoBuf.IExtensible
	{
		public PushAllClientLoaded() { }
		
		public int? _cur_ready_role_num;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cur_ready_role_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cur_ready_role_num
		{
			get { return _cur_ready_role_num ?? default(int); }
			set { _cur_ready_role_num = value; }
		}
		public int? _max_role_num;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"max_role_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int max_role_num
		{
			get { return _max_role_num ?? default(int); }
			set { _max_role_num = value; }
		}
		/// <summary>
		/// TwosComplement writes a plain varint, so a negative end_time costs ten bytes on the
		/// wire. A value of 0 equals the DefaultValue and is omitted, so it arrives as a null
		/// _end_time and reads as 0.
		/// </summary>
		public int? _end_time;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int end_time
		{
			get { return _end_time ?? default(int); }
			set { _end_time = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
