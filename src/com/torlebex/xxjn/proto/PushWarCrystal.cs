/*
 * Protobuf-net push message with a side number, a current count and a 64-bit soul identifier. All
 * three are optional varint fields with nullable backing storage that reads as zero when absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, ProtoContract(Name=@"PushWarCrystal")]
	public class PushWarCrystal : global::ProtoBuf.IExtensible
	{
		public PushWarCrystal() { }
		
		/// <summary>
		/// Side 0 is both the default and the value of an unsent field. A receiver therefore cannot
		/// distinguish side 0 from a missing side, either through the property or through _side.
		/// </summary>
		public int? _side;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"side", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int side
		{
			get { return _side ?? default(int); }
			set { _side = value; }
		}
		public int? _cur_num;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cur_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cur_num
		{
			get { return _cur_num ?? default(int); }
			set { _cur_num = value; }
		}
		/// <summary>
		/// Held as long, so values above int.MaxValue round-trip unchanged.
		/// </summary>
		public long? _soul_pid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"soul_pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long soul_pid
		{
			get { return _soul_pid ?? default(long); }
			set { _soul_pid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
