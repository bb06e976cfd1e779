/*
 * Protobuf-net push message describing one action on a soul: a 64-bit identifier, an integer
 * action code, an x coordinate and six free-form string arguments numbered 4 to 9. Every field is
 * optional. Each public nullable or string backing field stays null when the field is absent, and
 * the matching property substitutes 0 or an empty string. The message itself does not tie any
 * argument to an action code.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, ProtoContract(Name=@"PushSoulAction")]
	public class PushSoulAction : global::ProtoBuf.IExtensible
	{
		public PushSoulAction() { }
		
		/// <summary>
		/// Encoded as a varint of the full long. A value of 0 matches the DefaultValue and is left
		/// out, so it decodes with _soul_pid still null.
		/// </summary>
		public long? _soul_pid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"soul_pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long soul_pid
		{
			get { return _soul_pid ?? default(long); }
			set { _soul_pid = value; }
		}
		public int? _action;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int action
		{
			get { return _action ?? default(int); }
			set { _action = value; }
		}
		/// <summary>
		/// FixedSize stores the float as four raw bytes rather than a varint, so every value costs
		/// the same space.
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
		/// The getter turns null into an empty string. An empty value equals the DefaultValue and
		/// is not written, so a sent empty string and an unsent one both decode as a null _arg_0;
		/// the same holds for arg_1 through arg_5.
		/// </summary>
		public string _arg_0;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"arg_0", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string arg_0
		{
			get { return _arg_0 ?? ""; }
			set { _arg_0 = value; }
		}
		public string _arg_1;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"arg_1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string arg_1
		{
			get { return _arg_1 ?? ""; }
			set { _arg_1 = value; }
		}
		public string _arg_2;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"arg_2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string arg_2
		{
			get { return _arg_2 ?? ""; }
			set { _arg_2 = value; }
		}
		public string _arg_3;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"arg_3", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string arg_3
		{
			get { return _arg_3 ?? ""; }
			set { _arg_3 = value; }
		}
		public string _arg_4;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"arg_4", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string arg_4
		{
			get { return _arg_4 ?? ""; }
			set { _arg_4 = value; }
		}
		public string _arg_5;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"arg_5", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string arg_5
		{
			get { return _arg_5 ?? ""; }
			set { _arg_5 = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
