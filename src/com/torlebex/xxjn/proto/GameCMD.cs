/*
 * Defines protobuf-net message contracts for a game's client-server protocol: battle results and
 * score ranks, military purchases and enemy lookup, several notifications, a recharge request and
 * exchange-code state. Each class only holds data, and protobuf-net reads and writes it by the
 * ProtoMember tag numbers, not by member names or declaration order. Optional scalars keep a
 * public nullable backing field, so a missing field stays visible while the property returns a
 * fallback value. RankRole is nested in ForcesWarScoreRankResponse, and BattleRole, NotifyType and
 * MilitaryResult are defined elsewhere. Each instance keeps fields it does not recognise in its
 * own extension object.
 */
using com.torlebex.xxjn.proto;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	/// <summary>
	/// Carries fifteen optional int fields on tags 1 through 15, all built on the same pattern.
	/// Every tag from 1 to 15 fits in a one-byte field key, because the key for tag 15 as a varint
	/// is (15 &lt;&lt; 3) | 0 = 120, below 128. A sixteenth field would need a two-byte key.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"ForcesWarBattleFinishResponse")]
	public class ForcesWarBattleFinishResponse : IExtensible
	{
		public ForcesWarBattleFinishResponse() {}
		
		/// <summary>
		/// A null value means the tag was not read and the property was never set. The property
		/// hides this by returning 0, so code that must tell an absent value from an explicit 0 has
		/// to read _win directly. Assigning through the property always makes the field non-null,
		/// and only assigning null to _win clears it again.
		/// </summary>
		public int? _win;
		/// <summary>
		/// TwosComplement writes a plain varint, so win = 1 is sent as the bytes 08 01 (key for tag
		/// 1, then the value). A negative int is sign-extended to ten bytes. Because 0 is declared
		/// as the default, protobuf-net may leave a 0 off the wire, and on reading it comes back as
		/// null in _win.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"win", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int win
		{
			get { return _win ?? default(int); }
			set { _win = value; }
		}
		/// <summary>
		/// The three combo_win_* reward fields and combo_win_item_num use separate tags (2 to 5).
		/// Nothing here checks that they are consistent with each other or with win.
		/// </summary>
		public int? _combo_win_gold;
		[ProtoMember(2, IsRequired = false, Name = @"combo_win_gold", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int combo_win_gold
		{
			get { return _combo_win_gold ?? default(int); }
			set { _combo_win_gold = value; }
		}
		public int? _combo_win_diamond;
		[ProtoMember(3, IsRequired = false, Name = @"combo_win_diamond", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int combo_win_diamond
		{
			get { return _combo_win_diamond ?? default(int); }
			set { _combo_win_diamond = value; }
		}
		public int? _combo_win_item;
		[ProtoMember(4, IsRequired = false, Name = @"combo_win_item", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int combo_win_item
		{
			get { return _combo_win_item ?? default(int); }
			set { _combo_win_item = value; }
		}
		public int? _combo_win_item_num;
		[ProtoMember(5, IsRequired = false, Name = @"combo_win_item_num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int combo_win_item_num
		{
			get { return _combo_win_item_num ?? default(int); }
			set { _combo_win_item_num = value; }
		}
		/// <summary>
		/// The score_reward_* fields on tags 6 to 9 follow the same absent-reads-as-0 rule, so a
		/// reward the sender left out cannot be told apart from a reward of 0 through the
		/// properties.
		/// </summary>
		public int? _score_reward_gold;
		[ProtoMember(6, IsRequired = false, Name = @"score_reward_gold", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score_reward_gold
		{
			get { return _score_reward_gold ?? default(int); }
			set { _score_reward_gold = value; }
		}
		public int? _score_reward_diamond;
		[ProtoMember(7, IsRequired = false, Name = @"score_reward_diamond", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score_reward_diamond
		{
			get { return _score_reward_diamond ?? default(int); }
			set { _score_reward_diamond = value; }
		}
		public int? _score_reward_item;
		[ProtoMember(8, IsRequired = false, Name = @"score_reward_item", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score_reward_item
		{
			get { return _score_reward_item ?? default(int); }
			set { _score_reward_item = value; }
		}
		public int? _score_reward_item_num;
		[ProtoMember(9, IsRequired = false, Name = @"score_reward_item_num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score_reward_item_num
		{
			get { return _score_reward_item_num ?? default(int); }
			set { _score_reward_item_num = value; }
		}
		/// <summary>
		/// add_score is signed. A negative increment is legal here but costs ten bytes on the wire,
		/// against one byte for any value from 0 to 127.
		/// </summary>
		public int? _add_score;
		[ProtoMember(10, IsRequired = false, Name = @"add_score", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int add_score
		{
			get { return _add_score ?? default(int); }
			set { _add_score = value; }
		}
		public int? _combo_win;
		[ProtoMember(11, IsRequired = false, Name = @"combo_win", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int combo_win
		{
			get { return _combo_win ?? default(int); }
			set { _combo_win = value; }
		}
		public int? _cur_team_rank;
		[ProtoMember(12, IsRequired = false, Name = @"cur_team_rank", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cur_team_rank
		{
			get { return _cur_team_rank ?? default(int); }
			set { _cur_team_rank = value; }
		}
		/// <summary>
		/// is_double is an int, not a bool. The class accepts any value, and a missing field reads
		/// as 0.
		/// </summary>
		public int? _is_double;
		[ProtoMember(13, IsRequired = false, Name = @"is_double", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_double
		{
			get { return _is_double ?? default(int); }
			set { _is_double = value; }
		}
		/// <summary>
		/// Tags 14 and 15 still fit in a one-byte key. An item id of 128 or more needs a two-byte
		/// value after the key, for example 300 encodes as AC 02.
		/// </summary>
		public int? _score_reward_ship_equip;
		[ProtoMember(14, IsRequired = false, Name = @"score_reward_ship_equip", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score_reward_ship_equip
		{
			get { return _score_reward_ship_equip ?? default(int); }
			set { _score_reward_ship_equip = value; }
		}
		public int? _score_reward_ship_equip_num;
		[ProtoMember(15, IsRequired = false, Name = @"score_reward_ship_equip_num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score_reward_ship_equip_num
		{
			get { return _score_reward_ship_equip_num ?? default(int); }
			set { _score_reward_ship_equip_num = value; }
		}
		/// <summary>
		/// Stays null until GetExtensionObject is called with createIfMissing set to true. From
		/// then on it holds fields with unknown tags, so data from a peer using a larger schema
		/// survives a read and write through this class.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// Has no members, so an instance with no extension data serialises to a zero-length body. The
	/// message type itself has to carry the meaning of the request.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"ForcesWarScoreRankRequest")]
	public class ForcesWarScoreRankRequest : IExtensible
	{
		public ForcesWarScoreRankRequest() {}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name = @"ForcesWarScoreRankResponse")]
	public class ForcesWarScoreRankResponse : IExtensible
	{
		public ForcesWarScoreRankResponse() {}
		
		/// <summary>
		/// The list is created once and never replaced, so rank_lst is never null. Deserialising
		/// appends the elements in wire order, and merging into an instance that already has
		/// entries adds to them rather than clearing the list first. An empty list writes nothing
		/// at all.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RankRole> _rank_lst = new global::System.Collections.Generic.List<RankRole>();
		[ProtoMember(1, Name = @"rank_lst", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<RankRole> rank_lst
		{
			get { return _rank_lst; }
		}
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// One entry of rank_lst: a 64-bit role_id on tag 1 and an int score on tag 2. Either one reads
	/// as 0 when it is missing.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"RankRole")]
	public class RankRole : IExtensible
	{
		public RankRole() {}
		
		/// <summary>
		/// A long varint can carry ids beyond the int range, up to ten bytes for the largest
		/// values. A missing id reads as 0, the same as an explicit 0.
		/// </summary>
		public long? _role_id;
		[ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long role_id
		{
			get { return _role_id ?? default(long); }
			set { _role_id = value; }
		}
		public int? _score;
		[ProtoMember(2, IsRequired = false, Name = @"score", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score ?? default(int); }
			set { _score = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name = @"BuyMilitaryNumRequest")]
	public class BuyMilitaryNumRequest : IExtensible
	{
		public BuyMilitaryNumRequest() {}
		
		/// <summary>
		/// A missing item_id reads as 0, so callers cannot tell "no item chosen" from item 0
		/// through the property.
		/// </summary>
		public int? _item_id;
		[ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int item_id
		{
			get { return _item_id ?? default(int); }
			set { _item_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name = @"BuyMilitaryNumResponse")]
	public class BuyMilitaryNumResponse : IExtensible
	{
		public BuyMilitaryNumResponse() {}
		
		/// <summary>
		/// The fallback is MilitaryResult.SUCCESS, not the enum's zero value. A response whose tag
		/// 1 is missing therefore reads as success. A sender that sets SUCCESS may also have it
		/// left off the wire as the default, so only a null _result shows that the field was really
		/// absent.
		/// </summary>
		public MilitaryResult? _result;
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(MilitaryResult.SUCCESS)]
		public MilitaryResult result
		{
			get { return _result ?? MilitaryResult.SUCCESS; }
			set { _result = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name = @"GetMilitaryEnemyRequest")]
	public class GetMilitaryEnemyRequest : IExtensible
	{
		public GetMilitaryEnemyRequest() {}
		
		public long? _target_role_id;
		[ProtoMember(1, IsRequired = false, Name = @"target_role_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long target_role_id
		{
			get { return _target_role_id ?? default(long); }
			set { _target_role_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name = @"GetMilitaryEnemyResponse")]
	public class GetMilitaryEnemyResponse : IExtensible
	{
		public GetMilitaryEnemyResponse() {}
		
		/// <summary>
		/// A message-typed field has no fallback, so defer is null whenever tag 1 was not read, and
		/// callers must check it before use. When set, BattleRole is written as a length-prefixed
		/// nested message.
		/// </summary>
		private BattleRole _defer = null;
		[ProtoMember(1, IsRequired = false, Name = @"defer", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(BattleRole))]
		public BattleRole defer
		{
			get { return _defer; }
			set { _defer = value; }
		}
		/// <summary>
		/// Works the same way as BuyMilitaryNumResponse.result: a missing tag 2 reads as SUCCESS,
		/// even when defer is null.
		/// </summary>
		public MilitaryResult? _result;
		[ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(MilitaryResult.SUCCESS)]
		public MilitaryResult result
		{
			get { return _result ?? MilitaryResult.SUCCESS; }
			set { _result = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name = @"NotifyMessage")]
	public class NotifyMessage : IExtensible
	{
		public NotifyMessage() {}
		
		/// <summary>
		/// A missing type reads as NOTIFY_COMMON. An enum is written as the varint of its numeric
		/// value, so the value must exist in NotifyType on both sides for the name to match.
		/// </summary>
		public NotifyType? _type;
		[ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(NotifyType.NOTIFY_COMMON)]
		public NotifyType type
		{
			get { return _type ?? NotifyType.NOTIFY_COMMON; }
			set { _type = value; }
		}
		/// <summary>
		/// The getter never returns null; a missing message reads as an empty string. Since "" is
		/// the declared default, an empty message may be left off the wire entirely.
		/// </summary>
		public string _message;
		[ProtoMember(2, IsRequired = false, Name = @"message", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string message
		{
			get { return _message ?? ""; }
			set { _message = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// Four optional fields; state, leftSecs and attackNum are plain ints with no unit conversion
	/// or range check in this class, each reading as 0 when missing.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"NotifyActivity")]
	public class NotifyActivity : IExtensible
	{
		public NotifyActivity() {}
		
		public NotifyType? _type;
		[ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(NotifyType.NOTIFY_COMMON)]
		public NotifyType type
		{
			get { return _type ?? NotifyType.NOTIFY_COMMON; }
			set { _type = value; }
		}
		public int? _state;
		[ProtoMember(2, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state ?? default(int); }
			set { _state = value; }
		}
		public int? _leftSecs;
		[ProtoMember(3, IsRequired = false, Name = @"leftSecs", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int leftSecs
		{
			get { return _leftSecs ?? default(int); }
			set { _leftSecs = value; }
		}
		public int? _attackNum;
		[ProtoMember(4, IsRequired = false, Name = @"attackNum", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int attackNum
		{
			get { return _attackNum ?? default(int); }
			set { _attackNum = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// Tag numbers do not follow declaration order: pos is tag 7 and args is tag 8, both declared
	/// after other fields. Only the tags decide the wire layout, so reordering the members here is
	/// harmless, but changing a tag number breaks compatibility with existing peers.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"Message")]
	public class Message : IExtensible
	{
		public Message() {}
		
		public int? _id;
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id ?? default(int); }
			set { _id = value; }
		}
		public int? _pos;
		/// <summary>
		/// Tag 7 is declared second, but it is still written and read by number, so it must stay 7.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pos
		{
			get { return _pos ?? default(int); }
			set { _pos = value; }
		}
		/// <summary>
		/// start, end, count and interval (tags 2 to 5) are independent ints. The class does not
		/// check that start is not greater than end, or that count and interval are positive.
		/// </summary>
		public int? _start;
		[ProtoMember(2, IsRequired = false, Name = @"start", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int start
		{
			get { return _start ?? default(int); }
			set { _start = value; }
		}
		public int? _end;
		[ProtoMember(3, IsRequired = false, Name = @"end", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int end
		{
			get { return _end ?? default(int); }
			set { _end = value; }
		}
		public int? _count;
		[ProtoMember(4, IsRequired = false, Name = @"count", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int count
		{
			get { return _count ?? default(int); }
			set { _count = value; }
		}
		public int? _interval;
		[ProtoMember(5, IsRequired = false, Name = @"interval", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int interval
		{
			get { return _interval ?? default(int); }
			set { _interval = value; }
		}
		/// <summary>
		/// content and args are returned as stored, or as an empty string when missing. Any
		/// placeholder substitution or parsing of args happens outside this class.
		/// </summary>
		public string _content;
		[ProtoMember(6, IsRequired = false, Name = @"content", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content ?? ""; }
			set { _content = value; }
		}
		public string _args;
		[ProtoMember(8, IsRequired = false, Name = @"args", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string args
		{
			get { return _args ?? ""; }
			set { _args = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name = @"NotifyOperationActivity")]
	public class NotifyOperationActivity : IExtensible
	{
		public NotifyOperationActivity() {}
		
		/// <summary>
		/// is_open is an int flag, so any value can arrive, and a missing field reads as 0.
		/// </summary>
		public int? _is_open;
		[ProtoMember(1, IsRequired = false, Name = @"is_open", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_open
		{
			get { return _is_open ?? default(int); }
			set { _is_open = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name = @"NotifyRechargeSuccess")]
	public class NotifyRechargeSuccess : IExtensible
	{
		public NotifyRechargeSuccess() {}
		
		/// <summary>
		/// Tag 1 holds the order id as a UTF-8 string. When the field is missing it reads as an
		/// empty string, never null.
		/// </summary>
		public string _order_id;
		[ProtoMember(1, IsRequired = false, Name = @"order_id", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string order_id
		{
			get { return _order_id ?? ""; }
			set { _order_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name = @"NotifyGuildResMakeGroup")]
	public class NotifyGuildResMakeGroup : IExtensible
	{
		public NotifyGuildResMakeGroup() {}
		
		/// <summary>
		/// Both names are independent optional strings, and each reads as an empty string when
		/// missing.
		/// </summary>
		public string _leader_name;
		[ProtoMember(1, IsRequired = false, Name = @"leader_name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string leader_name
		{
			get { return _leader_name ?? ""; }
			set { _leader_name = value; }
		}
		public string _target_guild_name;
		[ProtoMember(2, IsRequired = false, Name = @"target_guild_name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string target_guild_name
		{
			get { return _target_guild_name ?? ""; }
			set { _target_guild_name = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name = @"NotifyRoleLevelUp")]
	public class NotifyRoleLevelUp : IExtensible
	{
		public NotifyRoleLevelUp() {}
		
		/// <summary>
		/// The item and item_num lists use separate tags, and nothing here keeps their lengths
		/// equal. Any pairing by index is left to the code that reads them. Both lists are never
		/// null and start empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _item = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Repeated ints are written as one field key per element (not packed), so a list of three
		/// small values costs six bytes.
		/// </summary>
		[ProtoMember(1, Name = @"item", DataFormat = DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> item
		{
			get { return _item; }
		}
	
		private readonly global::System.Collections.Generic.List<int> _item_num = new global::System.Collections.Generic.List<int>();
		[ProtoMember(2, Name = @"item_num", DataFormat = DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> item_num
		{
			get { return _item_num; }
		}
	
		/// <summary>
		/// diamond sits on tag 3 between the two pairs of lists. It is a single optional int that
		/// reads as 0 when missing.
		/// </summary>
		public int? _diamond;
		[ProtoMember(3, IsRequired = false, Name = @"diamond", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int diamond
		{
			get { return _diamond ?? default(int); }
			set { _diamond = value; }
		}
		/// <summary>
		/// ship_equip and ship_equip_num follow the same rules as item and item_num: they are
		/// separate repeated tags with no length link between them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _ship_equip = new global::System.Collections.Generic.List<int>();
		[ProtoMember(4, Name = @"ship_equip", DataFormat = DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> ship_equip
		{
			get { return _ship_equip; }
		}
	
		private readonly global::System.Collections.Generic.List<int> _ship_equip_num = new global::System.Collections.Generic.List<int>();
		[ProtoMember(5, Name = @"ship_equip_num", DataFormat = DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> ship_equip_num
		{
			get { return _ship_equip_num; }
		}
	
		/// <summary>
		/// old_lv and new_lv are stored as sent. The class does not require new_lv to be greater
		/// than old_lv.
		/// </summary>
		public int? _old_lv;
		[ProtoMember(6, IsRequired = false, Name = @"old_lv", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int old_lv
		{
			get { return _old_lv ?? default(int); }
			set { _old_lv = value; }
		}
		public int? _new_lv;
		[ProtoMember(7, IsRequired = false, Name = @"new_lv", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int new_lv
		{
			get { return _new_lv ?? default(int); }
			set { _new_lv = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name = @"ExchangeCodeState")]
	public class ExchangeCodeState : IExtensible
	{
		public ExchangeCodeState() {}
		
		/// <summary>
		/// Two independent int states. A missing field reads as 0, which cannot be told apart from
		/// a state value of 0 through the properties.
		/// </summary>
		public int? _exchange_code_state;
		[ProtoMember(1, IsRequired = false, Name = @"exchange_code_state", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exchange_code_state
		{
			get { return _exchange_code_state ?? default(int); }
			set { _exchange_code_state = value; }
		}
		public int? _facebook_state;
		[ProtoMember(2, IsRequired = false, Name = @"facebook_state", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int facebook_state
		{
			get { return _facebook_state ?? default(int); }
			set { _facebook_state = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[global::System.Serializable, ProtoContract(Name = @"BuyRechargeRequest")]
	public class BuyRechargeRequest : IExtensible
	{
		public BuyRechargeRequest() {}
		
		/// <summary>
		/// id (tag 1) and payment_act_id (tag 3) read as 0 when missing. orderId uses the wire name
		/// "orderId", unlike order_id in NotifyRechargeSuccess, but only tag 2 matters for the
		/// binary encoding.
		/// </summary>
		public int? _id;
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id ?? default(int); }
			set { _id = value; }
		}
		public string _orderId;
		/// <summary>
		/// orderId reads as an empty string when missing, so callers should check for empty rather
		/// than null before using it.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"orderId", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string orderId
		{
			get { return _orderId ?? ""; }
			set { _orderId = value; }
		}
		public int? _payment_act_id;
		[ProtoMember(3, IsRequired = false, Name = @"payment_act_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int payment_act_id
		{
			get { return _payment_act_id ?? default(int); }
			set { _payment_act_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
