/*
 * Protobuf-net push message whose only content is one AttackRole in field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, ProtoContract(Name=@"PushSetAttackSouls")]
	public class PushSetAttackSouls : global::ProtoBuf.IExtensible
	{
		public PushSetAttackSouls() {}
		
		/// <summary>
		/// The getter returns the raw reference, so an undecoded role comes back as null rather
		/// than an empty AttackRole; a null role is simply not written.
		/// </summary>
		private AttackRole _role = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AttackRole role
		{
			get { return _role; }
			set { _role = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
