/*
 * Protobuf-net message contracts for three messages. ForcesWarAttackRequest sends an int, two
 * longs and a string. ForcesWarAttackResponse returns two ints and an optional nested Battle
 * message. ForcesWarBattleFinishRequest sends two repeated BattleSoulLeft lists along with five
 * optional scalars. Scalars use nullable backing fields whose properties read 0 or an empty string
 * when unset, while the lists are get-only and never null.
 */
using System;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ForcesWarAttackRequest")]
	public class ForcesWarAttackRequest : global::ProtoBuf.IExtensible
	{
		public ForcesWarAttackRequest() {}
		

		/// <summary>
		/// Reads 0 when unset, so through the property an absent attack_type looks the same as one
		/// sent as 0.
		/// </summary>
		public int? _attack_type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="attack_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int attack_type
		{
			get { return _attack_type ?? default(int); }
			set { _attack_type = value; }
		}
		/// <summary>
		/// 64-bit field on tag 2. It and rsId on tag 4 are long while attack_type is int, so
		/// putting either long into an int variable needs an explicit cast that can truncate.
		/// </summary>
		public long? _target_role_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="target_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long target_role_id
		{
			get { return _target_role_id ?? default(long); }
			set { _target_role_id = value; }
		}
		/// <summary>
		/// The matrix property returns an empty string when _matrix is null, so through the
		/// property an unset matrix looks the same as one sent empty; only the public field keeps
		/// the difference.
		/// </summary>
		public string _matrix;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="matrix", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string matrix
		{
			get { return _matrix ?? ""; }
			set { _matrix = value; }
		}
		public long? _rsId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="rsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long rsId
		{
			get { return _rsId ?? default(long); }
			set { _rsId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ForcesWarAttackResponse")]
	public class ForcesWarAttackResponse : global::ProtoBuf.IExtensible
	{
		public ForcesWarAttackResponse() {}
		

		/// <summary>
		/// Same military_num and last_military_time pair as in the other responses, on tags 1 and
		/// 2.
		/// </summary>
		public int? _military_num;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="military_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int military_num
		{
			get { return _military_num ?? default(int); }
			set { _military_num = value; }
		}
		public int? _last_military_time;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="last_military_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int last_military_time
		{
			get { return _last_military_time ?? default(int); }
			set { _last_military_time = value; }
		}
		/// <summary>
		/// Unlike the scalars, this optional field is reference-typed. It starts null and the
		/// getter returns null as is, so callers need a null check before reading from the Battle.
		/// </summary>
		private Battle _battle = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="battle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Battle battle
		{
			get { return _battle; }
			set { _battle = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	


	/// <summary>
	/// Two repeated lists on tags 1 and 2, followed by five optional scalars on tags 3 to 7;
	/// ship_id is int and ship_pk is long.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ForcesWarBattleFinishRequest")]
	public class ForcesWarBattleFinishRequest : global::ProtoBuf.IExtensible
	{
		public ForcesWarBattleFinishRequest() {}
		
		/// <summary>
		/// Get-only and allocated up front, so entries are added with Add, and deserialization
		/// appends the decoded BattleSoulLeft items here.
		/// </summary>
		private readonly List<BattleSoulLeft> _leftAtk = new List<BattleSoulLeft>();
		[global::ProtoBuf.ProtoMember(1, Name="leftAtk", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<BattleSoulLeft> leftAtk
		{
			get { return _leftAtk; }
		}
		
		/// <summary>
		/// Same pattern as leftAtk, on tag 2.
		/// </summary>
		private readonly List<BattleSoulLeft> _leftDef = new List<BattleSoulLeft>();
		[global::ProtoBuf.ProtoMember(2, Name="leftDef", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<BattleSoulLeft> leftDef
		{
			get { return _leftDef; }
		}
		
		public int? _leftAtkDogface;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="leftAtkDogface", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int leftAtkDogface
		{
			get { return _leftAtkDogface ?? default(int); }
			set { _leftAtkDogface = value; }
		}
		public int? _leftDefDogface;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="leftDefDogface", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int leftDefDogface
		{
			get { return _leftDefDogface ?? default(int); }
			set { _leftDefDogface = value; }
		}
		public int? _leftSeconds;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="leftSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int leftSeconds
		{
			get { return _leftSeconds ?? default(int); }
			set { _leftSeconds = value; }
		}
		public int? _ship_id;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="ship_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ship_id
		{
			get { return _ship_id ?? default(int); }
			set { _ship_id = value; }
		}
		/// <summary>
		/// long? so the tag-7 value keeps all 64 bits; when unset, ship_pk reads 0.
		/// </summary>
		public long? _ship_pk;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="ship_pk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long ship_pk
		{
			get { return _ship_pk ?? default(long); }
			set { _ship_pk = value; }
		}
		/// <summary>
		/// Unknown fields survive a read-then-write round trip through this object.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
