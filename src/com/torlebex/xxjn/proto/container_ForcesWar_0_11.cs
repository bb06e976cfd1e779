/*
 * Protobuf-net message contracts for two request and response pairs. GetForcesWarMainRequest has
 * no fields of its own. GetForcesWarMainResponse returns fourteen optional int fields on tags 1 to
 * 14, plus three repeated lists: two of ShipDat entries and one of Msg entries, which nest inside
 * it. GetForcesWarAttackTargetRequest sends one optional ship_id, and
 * GetForcesWarAttackTargetResponse returns a repeated list of BattleRole messages. Each scalar
 * follows one pattern: a public nullable backing field marks whether the value is present, and a
 * property reads 0 or an empty string when it is absent.
 */
using System;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	/// <summary>
	/// Declares no members, so building one needs nothing filled in; any data it carries can only
	/// come through the extension object.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetForcesWarMainRequest")]
	public class GetForcesWarMainRequest : global::ProtoBuf.IExtensible
	{
		public GetForcesWarMainRequest() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	

	/// <summary>
	/// Tags 1 to 14 are optional scalars and tags 15 to 17 are repeated messages. The tag numbers
	/// are what goes on the wire, so renumbering or reusing one breaks the reading of data written
	/// with the old numbers.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetForcesWarMainResponse")]
	public class GetForcesWarMainResponse : global::ProtoBuf.IExtensible
	{
		public GetForcesWarMainResponse() {}
		

		/// <summary>
		/// Public, so callers can test for null and tell a field missing from the message apart
		/// from one sent as 0; the start_time property alone cannot make that distinction.
		/// </summary>
		public int? _start_time;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int start_time
		{
			// Falls back to 0 when the field is null. For example, a response decoded without tag
			// 1 gives start_time 0 while _start_time stays null.
			get { return _start_time ?? default(int); }
			set { _start_time = value; }
		}
		public int? _end_time;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int end_time
		{
			get { return _end_time ?? default(int); }
			set { _end_time = value; }
		}
		public int? _military_num;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="military_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int military_num
		{
			get { return _military_num ?? default(int); }
			set { _military_num = value; }
		}
		public int? _last_military_time;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="last_military_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int last_military_time
		{
			get { return _last_military_time ?? default(int); }
			set { _last_military_time = value; }
		}
		public int? _combo_win;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="combo_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int combo_win
		{
			get { return _combo_win ?? default(int); }
			set { _combo_win = value; }
		}
		public int? _score;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score ?? default(int); }
			set { _score = value; }
		}
		public int? _score_rank;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="score_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score_rank
		{
			get { return _score_rank ?? default(int); }
			set { _score_rank = value; }
		}
		public int? _next_rank_score;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="next_rank_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int next_rank_score
		{
			get { return _next_rank_score ?? default(int); }
			set { _next_rank_score = value; }
		}
		public int? _double_second;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="double_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int double_second
		{
			get { return _double_second ?? default(int); }
			set { _double_second = value; }
		}
		public int? _group_rank;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="group_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int group_rank
		{
			get { return _group_rank ?? default(int); }
			set { _group_rank = value; }
		}
		public int? _group_num;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="group_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int group_num
		{
			get { return _group_num ?? default(int); }
			set { _group_num = value; }
		}
		public int? _team;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="team", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int team
		{
			get { return _team ?? default(int); }
			set { _team = value; }
		}
		public int? _team_1_score;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="team_1_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int team_1_score
		{
			get { return _team_1_score ?? default(int); }
			set { _team_1_score = value; }
		}
		public int? _team_2_score;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="team_2_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int team_2_score
		{
			get { return _team_2_score ?? default(int); }
			set { _team_2_score = value; }
		}
		/// <summary>
		/// Readonly and created with the instance, so the list is never null and has no setter.
		/// Deserializing appends one entry for each tag-15 item, and callers fill it with Add
		/// rather than assigning a new list.
		/// </summary>
		private readonly List<ShipDat> _team_1_ships = new List<ShipDat>();
		[global::ProtoBuf.ProtoMember(15, Name="team_1_ships", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ShipDat> team_1_ships
		{
			get { return _team_1_ships; }
		}
		
		/// <summary>
		/// Same pattern as team_1_ships, on tag 16. An empty list writes nothing for the field, so
		/// a reader sees the same result as when the field was never sent.
		/// </summary>
		private readonly List<ShipDat> _team_2_ships = new List<ShipDat>();
		[global::ProtoBuf.ProtoMember(16, Name="team_2_ships", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ShipDat> team_2_ships
		{
			get { return _team_2_ships; }
		}
		
		/// <summary>
		/// Repeated Msg entries nested under tag 17, each with its own time, id and content.
		/// </summary>
		private readonly List<Msg> _msg = new List<Msg>();
		[global::ProtoBuf.ProtoMember(17, Name="msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Msg> msg
		{
			get { return _msg; }
		}
		
		/// <summary>
		/// Backing store for the IExtensible contract. protobuf-net keeps unknown fields here while
		/// reading. The method below creates the store only when createIfMissing is true and
		/// otherwise may return null.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	

	/// <summary>
	/// Each scalar here stands alone: a Msg decoded with only some of its tags reads 0 or an empty
	/// string for the rest.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg")]
	public class Msg : global::ProtoBuf.IExtensible
	{
		public Msg() {}
		

		public int? _time;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time
		{
			get { return _time ?? default(int); }
			set { _time = value; }
		}
		public int? _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id ?? default(int); }
			set { _id = value; }
		}
		/// <summary>
		/// A nullable reference instead of int?, where null means content was never set. The
		/// content property turns null into an empty string, so setting content to null and then
		/// reading it gives "" without a null check.
		/// </summary>
		public string _content;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content ?? ""; }
			set { _content = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	

	/// <summary>
	/// id on tag 1 is a 64-bit long, while count, ship_id, team_id and last_hit_time are int.
	/// ship_id on tag 3 is a separate field from id, and no code here links the two.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ShipDat")]
	public class ShipDat : global::ProtoBuf.IExtensible
	{
		public ShipDat() {}
		

		/// <summary>
		/// long? backing for the 64-bit id; default(long) is 0, which is the value read when the
		/// field is unset.
		/// </summary>
		public long? _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long id
		{
			get { return _id ?? default(long); }
			set { _id = value; }
		}
		public int? _count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int count
		{
			get { return _count ?? default(int); }
			set { _count = value; }
		}
		public int? _ship_id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="ship_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ship_id
		{
			get { return _ship_id ?? default(int); }
			set { _ship_id = value; }
		}
		public int? _team_id;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int team_id
		{
			get { return _team_id ?? default(int); }
			set { _team_id = value; }
		}
		public int? _last_hit_time;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="last_hit_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int last_hit_time
		{
			get { return _last_hit_time ?? default(int); }
			set { _last_hit_time = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	



	/// <summary>
	/// A request built without setting ship_id still reads 0 through the property, while _ship_id
	/// stays null.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetForcesWarAttackTargetRequest")]
	public class GetForcesWarAttackTargetRequest : global::ProtoBuf.IExtensible
	{
		public GetForcesWarAttackTargetRequest() {}
		

		public int? _ship_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ship_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ship_id
		{
			get { return _ship_id ?? default(int); }
			set { _ship_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Same on-demand extension store as in the other messages.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	

	/// <summary>
	/// Has no member on tag 1; its only content is the repeated target_role list on tag 2. The tags
	/// must match the peer's definition for the list to be filled.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetForcesWarAttackTargetResponse")]
	public class GetForcesWarAttackTargetResponse : global::ProtoBuf.IExtensible
	{
		public GetForcesWarAttackTargetResponse() {}
		
		/// <summary>
		/// Created empty with the instance and never replaced. A response carrying no target_role
		/// entries leaves it empty rather than null.
		/// </summary>
		private readonly List<BattleRole> _target_role = new List<BattleRole>();
		[global::ProtoBuf.ProtoMember(2, Name="target_role", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<BattleRole> target_role
		{
			get { return _target_role; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
