/*
 * Protobuf-net message contract with two required int fields, soulId on tag 1 and answerIndex on
 * tag 2. Unlike the optional fields in the other messages, these use plain int backing fields.
 * They have no unset state: a new instance holds 0 in each until something is assigned.
 */
using System;
using com.torlebex.xxjn.proto;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CS_UseAnswer")]
	public class CS_UseAnswer : global::ProtoBuf.IExtensible
	{
		public CS_UseAnswer() {}

		private int _soulId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="soulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int soulId
		{
			get { return _soulId; }
			set { _soulId = value; }
		}
		private int _answerIndex;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="answerIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int answerIndex
		{
			get { return _answerIndex; }
			set { _answerIndex = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
