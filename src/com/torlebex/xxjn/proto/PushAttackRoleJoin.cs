/*
 * Protobuf-net push message wrapping a single AttackRole as nested message field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, ProtoContract(Name=@"PushAttackRoleJoin")]
	public class PushAttackRoleJoin : global::ProtoBuf.IExtensible
	{
		public PushAttackRoleJoin() {}
		
		/// <summary>
		/// Null by default; when field 1 is absent the property stays null, so readers must check
		/// before use, and a null role is not written.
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
