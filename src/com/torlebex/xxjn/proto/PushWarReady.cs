/*
 * Protobuf-net push message carrying two WarSoul lists, two WarPos lists, a crystal count for each
 * side and a float soul speed. The four lists are readonly and created with the object, so they
 * are never null; the deserializer appends decoded entries to them in place. Scalars keep nullable
 * backing fields that stay null when absent and read as 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, ProtoContract(Name=@"PushWarReady")]
	public class PushWarReady : global::ProtoBuf.IExtensible
	{
		public PushWarReady() { }
		
		/// <summary>
		/// Field numbers alternate sides: def_souls is 1 and atk_souls is 2, but atk_pos is 3 and
		/// def_pos is 4. Code filling or reading these lists must therefore match them by name, not
		/// by position.
		/// </summary>
		private readonly global::System.Collections.Generic.List<WarSoul> _def_souls = new global::System.Collections.Generic.List<WarSoul>();
		[global::ProtoBuf.ProtoMember(1, Name=@"def_souls", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<WarSoul> def_souls
		{
			get { return _def_souls; }
		}
	
		private readonly global::System.Collections.Generic.List<WarSoul> _atk_souls = new global::System.Collections.Generic.List<WarSoul>();
		[global::ProtoBuf.ProtoMember(2, Name=@"atk_souls", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<WarSoul> atk_souls
		{
			get { return _atk_souls; }
		}
	
		/// <summary>
		/// An empty list writes nothing, so a receiver sees the same empty list whether the sender
		/// cleared it or never filled it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<WarPos> _atk_pos = new global::System.Collections.Generic.List<WarPos>();
		[global::ProtoBuf.ProtoMember(3, Name=@"atk_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<WarPos> atk_pos
		{
			get { return _atk_pos; }
		}
	
		private readonly global::System.Collections.Generic.List<WarPos> _def_pos = new global::System.Collections.Generic.List<WarPos>();
		[global::ProtoBuf.ProtoMember(4, Name=@"def_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<WarPos> def_pos
		{
			get { return _def_pos; }
		}
	
		public int? _atk_crystal;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"atk_crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int atk_crystal
		{
			get { return _atk_crystal ?? default(int); }
			set { _atk_crystal = value; }
		}
		public int? _def_crystal;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"def_crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int def_crystal
		{
			get { return _def_crystal ?? default(int); }
			set { _def_crystal = value; }
		}
		/// <summary>
		/// Written as a fixed four-byte float; unlike the int crystal counts, fractional speeds
		/// survive the round trip.
		/// </summary>
		public float? _soul_speed;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"soul_speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float soul_speed
		{
			get { return _soul_speed ?? default(float); }
			set { _soul_speed = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
