/*
 * Protobuf-net push message carrying an int obj_pid, a long soul_pid, two float x positions and an
 * int speed. All are optional, with nullable backing fields that read as 0 when absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, ProtoContract(Name=@"PushWarRangeObjCreate")]
	public class PushWarRangeObjCreate : global::ProtoBuf.IExtensible
	{
		public PushWarRangeObjCreate() { }
		
		/// <summary>
		/// obj_pid is an int while soul_pid in field 2 is a long, so the two identifiers cannot be
		/// swapped without a range check.
		/// </summary>
		public int? _obj_pid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"obj_pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int obj_pid
		{
			get { return _obj_pid ?? default(int); }
			set { _obj_pid = value; }
		}
		public long? _soul_pid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"soul_pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long soul_pid
		{
			get { return _soul_pid ?? default(long); }
			set { _soul_pid = value; }
		}
		/// <summary>
		/// pos_x and soul_pos_x, in fields 3 and 5, are written as fixed four-byte floats. A value
		/// of 0.0 matches the DefaultValue and is omitted, so it decodes as null.
		/// </summary>
		public float? _pos_x;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float pos_x
		{
			get { return _pos_x ?? default(float); }
			set { _pos_x = value; }
		}
		/// <summary>
		/// Speed is a whole number here, unlike the float soul_speed in PushWarReady.
		/// </summary>
		public int? _speed;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int speed
		{
			get { return _speed ?? default(int); }
			set { _speed = value; }
		}
		public float? _soul_pos_x;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"soul_pos_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float soul_pos_x
		{
			get { return _soul_pos_x ?? default(float); }
			set { _soul_pos_x = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
