/*
 * Protobuf-net message holding one soul's long pid and an int exp amount; PushWarEnd carries a
 * list of these in its souls field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, ProtoContract(Name=@"RewardSoul")]
	public class RewardSoul : global::ProtoBuf.IExtensible
	{
		public RewardSoul() { }
		
		public long? _pid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long pid
		{
			get { return _pid ?? default(long); }
			set { _pid = value; }
		}
		/// <summary>
		/// An absent exp reads as 0 through the property, and an exp of 0 is left off the wire. In
		/// both cases _exp stays null on decode.
		/// </summary>
		public int? _exp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exp
		{
			get { return _exp ?? default(int); }
			set { _exp = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
