/*
 * Protobuf-net push message with the results of a finished war: one best role's name and three
 * tallies, the receiver's own three tallies, a repeated list of RewardSoul entries, and gold and
 * crystal reward amounts. Scalars use nullable backing fields that are null when undecoded and
 * read as 0 or an empty string through their properties. The list is created with the object and
 * filled in place by the deserializer, so it is never null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, ProtoContract(Name=@"PushWarEnd")]
	public class PushWarEnd : global::ProtoBuf.IExtensible
	{
		public PushWarEnd() { }
		
		/// <summary>
		/// A null or empty name is not written, and the getter returns an empty string in both
		/// cases.
		/// </summary>
		public string _best_role_name;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"best_role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string best_role_name
		{
			get { return _best_role_name ?? ""; }
			set { _best_role_name = value; }
		}
		public int? _best_role_kill;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"best_role_kill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int best_role_kill
		{
			get { return _best_role_kill ?? default(int); }
			set { _best_role_kill = value; }
		}
		public int? _best_role_crystal;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"best_role_crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int best_role_crystal
		{
			get { return _best_role_crystal ?? default(int); }
			set { _best_role_crystal = value; }
		}
		public int? _best_role_donate;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"best_role_donate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int best_role_donate
		{
			get { return _best_role_donate ?? default(int); }
			set { _best_role_donate = value; }
		}
		/// <summary>
		/// self_kill, self_crystal and self_donate sit in fields 5 to 7, mirroring the best_role
		/// fields 2 to 4 in the same order.
		/// </summary>
		public int? _self_kill;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"self_kill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int self_kill
		{
			get { return _self_kill ?? default(int); }
			set { _self_kill = value; }
		}
		public int? _self_crystal;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"self_crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int self_crystal
		{
			get { return _self_crystal ?? default(int); }
			set { _self_crystal = value; }
		}
		public int? _self_donate;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"self_donate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int self_donate
		{
			get { return _self_donate ?? default(int); }
			set { _self_donate = value; }
		}
		/// <summary>
		/// Readonly with no setter: protobuf-net adds each decoded RewardSoul to this existing
		/// list. Decoding into a reused object therefore appends to whatever entries it already
		/// holds. An empty list writes no bytes for field 8.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RewardSoul> _souls = new global::System.Collections.Generic.List<RewardSoul>();
		[global::ProtoBuf.ProtoMember(8, Name=@"souls", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RewardSoul> souls
		{
			get { return _souls; }
		}
	
		/// <summary>
		/// Field numbers, not declaration order, identify each value on the wire, so changing 9 or
		/// 10 makes peers misread these reward amounts.
		/// </summary>
		public int? _reward_gold;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"reward_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int reward_gold
		{
			get { return _reward_gold ?? default(int); }
			set { _reward_gold = value; }
		}
		public int? _reward_crystal;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"reward_crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int reward_crystal
		{
			get { return _reward_crystal ?? default(int); }
			set { _reward_crystal = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
