/*
 * Protobuf-net push message carrying one AttackRole as nested message field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, ProtoContract(Name=@"PushAttackRoleLeave")]
	public class PushAttackRoleLeave : global::ProtoBuf.IExtensible
	{
		public PushAttackRoleLeave() {}
		
		/// <summary>
		/// Starts null and stays null if field 1 is not in the decoded bytes; unlike scalar fields,
		/// no substitute value is returned, so check before dereferencing.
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
