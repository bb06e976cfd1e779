/*
 * Describes a protobuf-net message that carries one player record. It holds mostly optional 32-bit
 * counters, two optional strings, one optional 64-bit value, one nested message and a repeated
 * list of ArenaUnit. Every scalar follows one pattern: a public nullable or reference backing
 * field, a property whose getter falls back to 0 or to an empty string, and a setter that stores
 * the value as given. protobuf-net reads and writes through the attributed properties and matches
 * fields by their numeric tags. The tags run from 2 to 54, with 1 and 15 absent. Tags it does not
 * know are kept in the extension object, so a round trip does not lose them.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
	
	/// <summary>
	/// The contract name is used when protobuf-net produces a schema for this type. Wire
	/// compatibility depends only on the member tags, not on class or property names.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CacheRoler")]
	[global::System.Serializable]
	public class CacheRoler : global::ProtoBuf.IExtensible
	{
        
		/// <summary>
		/// Null means exp was never assigned or read, yet the exp property reports 0 in that case.
		/// Code that needs to know whether the field was present must test this field, not the
		/// property.
		/// </summary>
		public int? _exp;
		/// <summary>
		/// TwosComplement writes a plain varint. For example, exp = 150 goes out as key
		/// (2&lt;&lt;3)|0 = 16, then the bytes 0x96 0x01. Any negative value costs ten bytes
		/// because it is sign-extended to 64 bits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exp
		{
			get { return _exp ?? default(int); }
			// The setter never clears the backing field. Assigning 0 makes _exp non-null, but
			// protobuf-net still omits that 0 on write because it equals the DefaultValue of an
			// optional member.
			set { _exp = value; }
		}
  
		public int? _level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level ?? default(int); }
			set { _level = value; }
		}
  
		public int? _avatarId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"avatarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int avatarId
		{
			get { return _avatarId ?? default(int); }
			set { _avatarId = value; }
		}
  
		public int? _vipLv;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"vipLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vipLv
		{
			get { return _vipLv ?? default(int); }
			set { _vipLv = value; }
		}
  
		/// <summary>
		/// The 32-bit counters top out at 2147483647, and the property does no clamping or
		/// validation when a value is assigned.
		/// </summary>
		public int? _gold;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gold
		{
			get { return _gold ?? default(int); }
			set { _gold = value; }
		}
  
		public int? _diamond;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int diamond
		{
			get { return _diamond ?? default(int); }
			set { _diamond = value; }
		}
  
		public int? _energy;
		/// <summary>
		/// Like every int member here, energy accepts negative values. They are valid on the wire
		/// but take ten bytes each under TwosComplement.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int energy
		{
			get { return _energy ?? default(int); }
			set { _energy = value; }
		}
  
		public int? _elem;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"elem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int elem
		{
			get { return _elem ?? default(int); }
			set { _elem = value; }
		}
  
		public int? _jade;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"jade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int jade
		{
			get { return _jade ?? default(int); }
			set { _jade = value; }
		}
  
		public int? _vipExp;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"vipExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vipExp
		{
			get { return _vipExp ?? default(int); }
			set { _vipExp = value; }
		}
  
		public int? _goldBuyNum;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"goldBuyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goldBuyNum
		{
			get { return _goldBuyNum ?? default(int); }
			set { _goldBuyNum = value; }
		}
  
		public int? _energyBuyNum;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"energyBuyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int energyBuyNum
		{
			get { return _energyBuyNum ?? default(int); }
			set { _energyBuyNum = value; }
		}
  
		/// <summary>
		/// String form of the nullable pattern: null marks the field as unset, and the getter turns
		/// it into an empty string, so nickname never returns null.
		/// </summary>
		public string _nickname;
		/// <summary>
		/// Field 14 is length-delimited: key (14&lt;&lt;3)|2 = 114, then the UTF-8 byte count, then
		/// the bytes. An empty string equals the DefaultValue and is therefore not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nickname
		{
			get { return _nickname ?? ""; }
			set { _nickname = value; }
		}
  
		public int? _monthCardDays;
		/// <summary>
		/// Tag numbering jumps from 14 to 16 here. Tags must stay as they are, since a reader with
		/// different numbers would file these values as unknown fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"monthCardDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int monthCardDays
		{
			get { return _monthCardDays ?? default(int); }
			set { _monthCardDays = value; }
		}
  
		public int? _monthCardRec;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"monthCardRec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int monthCardRec
		{
			get { return _monthCardRec ?? default(int); }
			set { _monthCardRec = value; }
		}
  
		public int? _monthCardId;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"monthCardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int monthCardId
		{
			get { return _monthCardId ?? default(int); }
			set { _monthCardId = value; }
		}
  
		public int? _headframe;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"headframe", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headframe
		{
			get { return _headframe ?? default(int); }
			set { _headframe = value; }
		}
  
		/// <summary>
		/// The list is built once and has no setter, so deserializing adds into it. Reading into an
		/// instance that already holds entries appends to them rather than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ArenaUnit> _tower = new global::System.Collections.Generic.List<ArenaUnit>();
		/// <summary>
		/// Each ArenaUnit is written as its own length-prefixed record with key (20&lt;&lt;3)|2 =
		/// 162. That key needs two varint bytes, 0xA2 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(20, Name=@"tower", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ArenaUnit> tower
		{
			get { return _tower; }
		}
  
		public int? _arenaScore;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"arenaScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int arenaScore
		{
			get { return _arenaScore ?? default(int); }
			set { _arenaScore = value; }
		}
  
		public int? _signInDays;
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"signInDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int signInDays
		{
			get { return _signInDays ?? default(int); }
			set { _signInDays = value; }
		}
  
		public int? _signIned;
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"signIned", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int signIned
		{
			get { return _signIned ?? default(int); }
			set { _signIned = value; }
		}
  
		public int? _fashion;
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"fashion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fashion
		{
			get { return _fashion ?? default(int); }
			set { _fashion = value; }
		}
  
		public int? _onlineId;
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"onlineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int onlineId
		{
			get { return _onlineId ?? default(int); }
			set { _onlineId = value; }
		}
  
		public int? _onlineLeftSecs;
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"onlineLeftSecs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int onlineLeftSecs
		{
			get { return _onlineLeftSecs ?? default(int); }
			set { _onlineLeftSecs = value; }
		}
  
		public int? _gundamMetal;
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"gundamMetal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gundamMetal
		{
			get { return _gundamMetal ?? default(int); }
			set { _gundamMetal = value; }
		}
  
		/// <summary>
		/// The only 64-bit member: its property returns 0L while the backing field is null.
		/// </summary>
		public long? _union_id;
		/// <summary>
		/// Key (28&lt;&lt;3)|0 = 224 no longer fits in seven bits, so it takes two bytes, 0xE0
		/// 0x01, before the value's own varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"union_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long union_id
		{
			get { return _union_id ?? default(long); }
			set { _union_id = value; }
		}
  
		public int? _union_donate;
		[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"union_donate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int union_donate
		{
			get { return _union_donate ?? default(int); }
			set { _union_donate = value; }
		}
  
		/// <summary>
		/// Stored as a plain 32-bit int like the other counters. When the field was never set, the
		/// property returns 0, the same value as an explicit 0.
		/// </summary>
		public int? _union_last_gold_donate_time;
		[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"union_last_gold_donate_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int union_last_gold_donate_time
		{
			get { return _union_last_gold_donate_time ?? default(int); }
			set { _union_last_gold_donate_time = value; }
		}
  
		public int? _union_last_diamond_donate_time;
		[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"union_last_diamond_donate_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int union_last_diamond_donate_time
		{
			get { return _union_last_diamond_donate_time ?? default(int); }
			set { _union_last_diamond_donate_time = value; }
		}
  
		public int? _union_job;
		[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"union_job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int union_job
		{
			get { return _union_job ?? default(int); }
			set { _union_job = value; }
		}
  
		public int? _union_money;
		[global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"union_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int union_money
		{
			get { return _union_money ?? default(int); }
			set { _union_money = value; }
		}
  
		public int? _military_num;
		[global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"military_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int military_num
		{
			get { return _military_num ?? default(int); }
			set { _military_num = value; }
		}
  
		public int? _last_military_time;
		[global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"last_military_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int last_military_time
		{
			get { return _last_military_time ?? default(int); }
			set { _last_military_time = value; }
		}
  
		/// <summary>
		/// Same string pattern as nickname, under key (36&lt;&lt;3)|2 = 290, which is written as
		/// 0xA2 0x02.
		/// </summary>
		public string _union_name;
		[global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"union_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string union_name
		{
			get { return _union_name ?? ""; }
			set { _union_name = value; }
		}
  
		public int? _battle_power;
		[global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"battle_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battle_power
		{
			get { return _battle_power ?? default(int); }
			set { _battle_power = value; }
		}
  
		public int? _manuSingleNum;
		[global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"manuSingleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int manuSingleNum
		{
			get { return _manuSingleNum ?? default(int); }
			set { _manuSingleNum = value; }
		}
  
		public int? _manuTenNum;
		[global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"manuTenNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int manuTenNum
		{
			get { return _manuTenNum ?? default(int); }
			set { _manuTenNum = value; }
		}
  
		public int? _signInBuDays;
		[global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"signInBuDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int signInBuDays
		{
			get { return _signInBuDays ?? default(int); }
			set { _signInBuDays = value; }
		}
  
		/// <summary>
		/// fist_money and fist_money_max are independent fields. Nothing in this class keeps
		/// fist_money at or below fist_money_max, so any such limit must be enforced by the code
		/// that sets them.
		/// </summary>
		public int? _fist_money;
		[global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"fist_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fist_money
		{
			get { return _fist_money ?? default(int); }
			set { _fist_money = value; }
		}
  
		public int? _fist_money_max;
		[global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"fist_money_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fist_money_max
		{
			get { return _fist_money_max ?? default(int); }
			set { _fist_money_max = value; }
		}
  
		public int? _login_reward_next_receive_need_day;
		[global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"login_reward_next_receive_need_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int login_reward_next_receive_need_day
		{
			get { return _login_reward_next_receive_need_day ?? default(int); }
			set { _login_reward_next_receive_need_day = value; }
		}
  
		public int? _login_reward_can_receive_id;
		[global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"login_reward_can_receive_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int login_reward_can_receive_id
		{
			get { return _login_reward_can_receive_id ?? default(int); }
			set { _login_reward_can_receive_id = value; }
		}
  
		/// <summary>
		/// A nested message reference, not a nullable: it starts null and the getter returns it
		/// unchanged. Callers must null-check it before reading its members, and a null value is
		/// simply not written.
		/// </summary>
		private ExchangeCodeState _exchange_code_is_open = null;
		/// <summary>
		/// When present, the nested message is written length-prefixed under key (45&lt;&lt;3)|2 =
		/// 362, encoded as 0xEA 0x02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"exchange_code_is_open", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ExchangeCodeState exchange_code_is_open
		{
			get { return _exchange_code_is_open; }
			set { _exchange_code_is_open = value; }
		}
  
		public int? _change_names;
		[global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"change_names", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int change_names
		{
			get { return _change_names ?? default(int); }
			set { _change_names = value; }
		}
  
		public int? _is_facebook_gift;
		[global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"is_facebook_gift", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_facebook_gift
		{
			get { return _is_facebook_gift ?? default(int); }
			set { _is_facebook_gift = value; }
		}
  
		public int? _is_comment;
		[global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"is_comment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_comment
		{
			get { return _is_comment ?? default(int); }
			set { _is_comment = value; }
		}
  
		public int? _signInTodayBuDaysYet;
		[global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"signInTodayBuDaysYet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int signInTodayBuDaysYet
		{
			get { return _signInTodayBuDaysYet ?? default(int); }
			set { _signInTodayBuDaysYet = value; }
		}
  
		public int? _event_double_drop_num;
		[global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"event_double_drop_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int event_double_drop_num
		{
			get { return _event_double_drop_num ?? default(int); }
			set { _event_double_drop_num = value; }
		}
  
		public int? _event_double_drop_today_buy_num;
		[global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"event_double_drop_today_buy_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int event_double_drop_today_buy_num
		{
			get { return _event_double_drop_today_buy_num ?? default(int); }
			set { _event_double_drop_today_buy_num = value; }
		}
  
		/// <summary>
		/// Flag-like members such as this one are plain ints, not bools, so any value read is kept
		/// as is. Only 0 is left out when writing.
		/// </summary>
		public int? _is_active;
		[global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"is_active", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_active
		{
			get { return _is_active ?? default(int); }
			set { _is_active = value; }
		}
  
		/// <summary>
		/// The last two members, tags 53 and 54, follow the same optional-int pattern. A new field
		/// needs a tag not used above, 1 and 15 included.
		/// </summary>
		public int? _lifelonRec;
		[global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"lifelonRec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lifelonRec
		{
			get { return _lifelonRec ?? default(int); }
			set { _lifelonRec = value; }
		}
  
		public int? _lifelonId;
		[global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"lifelonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lifelonId
		{
			get { return _lifelonId ?? default(int); }
			set { _lifelonId = value; }
		}
		/// <summary>
		/// Starts null and is filled only when protobuf-net meets an undeclared tag, or when the
		/// extension is requested with createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// An explicit interface implementation, so it is reachable only through an IExtensible
		/// reference. The field is passed by ref so the helper can create and store the extension
		/// on first use.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
