/*
 * Protobuf-net message contract with two required int fields, soulId on tag 1 and rate on tag 2.
 * Both are stored in plain int fields with no unset state, so they start at 0 and read back
 * whatever was last assigned.
 */
using System;
using com.torlebex.xxjn.proto;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SC_addRate")]
	public class SC_addRate : global::ProtoBuf.IExtensible
	{
		public SC_addRate() {}

		private int _soulId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="soulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int soulId
		{
			get { return _soulId; }
			set { _soulId = value; }
		}
		private int _rate;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rate
		{
			get { return _rate; }
			set { _rate = value; }
		}
		/// <summary>
		/// Unknown fields read from the wire are kept here.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
