/*
 * Protobuf-net push message pairing an optional side number with one WarPos and an integer
 * put_soul_time.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, ProtoContract(Name=@"PushWarPos")]
	public class PushWarPos : global::ProtoBuf.IExtensible
	{
		public PushWarPos() { }
		
		public int? _war_side;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"war_side", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int war_side
		{
			get { return _war_side ?? default(int); }
			set { _war_side = value; }
		}
		/// <summary>
		/// Nested message field 2. It stays null when not sent, unlike the integer fields, whose
		/// getters fall back to 0.
		/// </summary>
		private WarPos _pos = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public WarPos pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		/// <summary>
		/// A value of 0 equals the DefaultValue and is not written. It therefore arrives as a null
		/// _put_soul_time and reads back as 0, the same as an unsent value.
		/// </summary>
		public int? _put_soul_time;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"put_soul_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int put_soul_time
		{
			get { return _put_soul_time ?? default(int); }
			set { _put_soul_time = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
