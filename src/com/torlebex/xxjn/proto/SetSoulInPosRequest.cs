/*
 * Protobuf-net request naming a soul by its long pid and a position by an int index. Both fields
 * are optional and read as 0 when absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, ProtoContract(Name=@"SetSoulInPosRequest")]
	public class SetSoulInPosRequest : global::ProtoBuf.IExtensible
	{
		public SetSoulInPosRequest() { }
		
		public long? _soul_pid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"soul_pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long soul_pid
		{
			get { return _soul_pid ?? default(long); }
			set { _soul_pid = value; }
		}
		/// <summary>
		/// A pos_idx of 0 equals the DefaultValue and is not written. A receiver therefore sees
		/// index 0 whether the sender chose position 0 or left it unset.
		/// </summary>
		public int? _pos_idx;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pos_idx
		{
			get { return _pos_idx ?? default(int); }
			set { _pos_idx = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
