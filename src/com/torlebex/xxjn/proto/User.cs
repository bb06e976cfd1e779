/*
 * Defines protobuf-net message contracts for item drops, claiming a chapter star reward, and the
 * ectype attack request and response, plus the battle snapshot that response carries. The data
 * forms a tree: AtkEctypeResponse holds a Battle. Its two BattleRole sides each hold a list of
 * BattleUnit, an optional ShipUnit and a PropAllAdd. Units and ships hold SkillUnit lists. Most
 * scalar members keep a nullable backing field, so an unset value reads as zero or an empty
 * string. Every class keeps an extension slot, so fields it does not declare survive a decode and
 * re-encode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[Serializable()]
	[ProtoContract(Name = @"ItemDrop")]
	public partial class ItemDrop : global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// _type stays null until the setter runs or the field is decoded, so it records whether a
		/// value was ever supplied. The type property cannot tell an unset value from an explicit
		/// 0. Every nullable backing field below follows the same pattern.
		/// </summary>
		public int? _type;

		/// <summary>
		/// Tag 1 is what identifies this value on the wire. Renaming the property is harmless, but
		/// changing the number breaks messages exchanged with the other side. Because the
		/// DefaultValue is 0, protobuf-net omits the field when it equals 0, and the receiver reads
		/// 0 back through the getter.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			// Falls back to 0 when nothing was set; for example, a freshly constructed ItemDrop
			// reports type 0.
			get { return _type ?? default(int); }
			set { _type = value; }
		}

		/// <summary>
		/// Like _type, this is null for a drop whose itemId was never assigned or received.
		/// </summary>
		public int? _itemId;

		[ProtoMember(2, IsRequired = false, Name = @"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId ?? default(int); }
			set { _itemId = value; }
		}

		public int? _num;

		[ProtoMember(3, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int num
		{
			get { return _num ?? default(int); }
			set { _num = value; }
		}
		/// <summary>
		/// frag follows the same rules as num: it is optional and reads as 0 when absent.
		/// </summary>
		public int? _frag;

		[ProtoMember(4, IsRequired = false, Name = @"frag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int frag
		{
			get { return _frag ?? default(int); }
			set { _frag = value; }
		}

		/// <summary>
		/// Holds fields read from the stream whose tags this class does not declare, so a message
		/// decoded and then re-encoded keeps them. It stays null until protobuf-net asks for it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Extensible.GetExtensionObject creates the extension only when createIfMissing is
			// true and the field is still null; passing the field by ref lets it store the new
			// object here for later calls.
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable()]
	[ProtoContract(Name = @"RecChapterStarRewardRequest")]
	public partial class RecChapterStarRewardRequest : global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// When this is null, the request carries no chapterRewardId at all, which the getter
		/// reports as 0, exactly like an explicit 0.
		/// </summary>
		public int? _chapterRewardId;

		[ProtoMember(1, IsRequired = false, Name = @"chapterRewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int chapterRewardId
		{
			get { return _chapterRewardId ?? default(int); }
			set { _chapterRewardId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable()]
	[ProtoContract(Name = @"RecChapterStarRewardResponse")]
	public partial class RecChapterStarRewardResponse : global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// Keeps whether a result was actually received; the result property alone cannot show
		/// that.
		/// </summary>
		public EctypeResult? _result;

		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(EctypeResult.ECTYPE_SUCCESS)]
		public EctypeResult result
		{
			// Returns default(EctypeResult), the enum member with underlying value 0, when no
			// result was set or decoded.
			get { return _result ?? default(EctypeResult); }
			set { _result = value; }
		}

		/// <summary>
		/// This message-typed member has no nullable wrapper: null means absent. The getter returns
		/// null rather than an empty CommonReward, so callers must check it before reading its
		/// contents.
		/// </summary>
		private CommonReward _reward = null;
		/// <summary>
		/// DataFormat.Default encodes the nested CommonReward as a length-prefixed sub-message
		/// under tag 2.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public CommonReward reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable()]
	[ProtoContract(Name = @"AtkEctypeRequest")]
	public partial class AtkEctypeRequest : global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// ectypeId, diff, matrix and rsId together describe one attack request. Each is optional
		/// on the wire and reads as 0 or empty when absent.
		/// </summary>
		public int? _ectypeId;

		[ProtoMember(1, IsRequired = false, Name = @"ectypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int ectypeId
		{
			get { return _ectypeId ?? default(int); }
			set { _ectypeId = value; }
		}

		/// <summary>
		/// diff uses the same nullable pattern, so an unsent diff and a diff of 0 look identical
		/// through the property.
		/// </summary>
		public int? _diff;

		[ProtoMember(2, IsRequired = false, Name = @"diff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int diff
		{
			get { return _diff ?? default(int); }
			set { _diff = value; }
		}

		/// <summary>
		/// Null means matrix was never set or sent; only this field shows that, because the
		/// property never returns null.
		/// </summary>
		public string _matrix;

		[ProtoMember(3, IsRequired = false, Name = @"matrix", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string matrix
		{
			// Returns an empty string when nothing was set, so callers can use string members
			// without a null check; for example, matrix.Length is 0 on a new request.
			get { return _matrix ?? ""; }
			set { _matrix = value; }
		}

		/// <summary>
		/// This is a 64-bit value. TwosComplement writes it as a plain varint, so any negative rsId
		/// takes the full ten bytes on the wire.
		/// </summary>
		public long? _rsId;

		[ProtoMember(4, IsRequired = false, Name = @"rsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long rsId
		{
			// Falls back to 0L when rsId is absent.
			get { return _rsId ?? default(long); }
			set { _rsId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable()]
	[ProtoContract(Name = @"AtkEctypeResponse")]
	public partial class AtkEctypeResponse : global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// Same pattern as the reward response: null until a result is assigned or decoded.
		/// </summary>
		public EctypeResult? _result;

		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(EctypeResult.ECTYPE_SUCCESS)]
		public EctypeResult result
		{
			get { return _result ?? default(EctypeResult); }
			set { _result = value; }
		}

		/// <summary>
		/// Null until set or decoded. A reader of the response should check it before walking atker
		/// and defer.
		/// </summary>
		private Battle _battle = null;
		[ProtoMember(2, IsRequired = false, Name = @"battle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public Battle battle
		{
			get { return _battle; }
			set { _battle = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable()]
	[ProtoContract(Name = @"Battle")]
	public partial class Battle : global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// Unlike the other scalars, this field is not nullable and starts at BATTLE_ECTYPE. A
		/// Battle built in code therefore reports that type without any assignment, and nothing
		/// records whether type was ever set.
		/// </summary>
		private BattleType _type = BattleType.BATTLE_ECTYPE;

		/// <summary>
		/// The initial value equals the DefaultValue. protobuf-net omits the field when type is
		/// BATTLE_ECTYPE, and a reader that finds no tag 1 keeps the initial value, so both ends
		/// agree.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(BattleType.BATTLE_ECTYPE)]
		public BattleType type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// atker and defer share the BattleRole shape, and either may be null if it was absent from
		/// the stream.
		/// </summary>
		private BattleRole _atker = null;
		[ProtoMember(2, IsRequired = false, Name = @"atker", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public BattleRole atker
		{
			get { return _atker; }
			set { _atker = value; }
		}

		private BattleRole _defer = null;
		[ProtoMember(3, IsRequired = false, Name = @"defer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public BattleRole defer
		{
			get { return _defer; }
			set { _defer = value; }
		}

		/// <summary>
		/// seconds reads as 0 when the battle carries no value for it.
		/// </summary>
		public int? _seconds;

		[ProtoMember(4, IsRequired = false, Name = @"seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int seconds
		{
			get { return _seconds ?? default(int); }
			set { _seconds = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable()]
	[ProtoContract(Name = @"BattleRole")]
	public partial class BattleRole : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The role id is a 64-bit long, while avatarId and level are 32-bit ints.
		/// </summary>
		public long? _id;

		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long id
		{
			get { return _id ?? default(long); }
			set { _id = value; }
		}

		public int? _avatarId;

		[ProtoMember(2, IsRequired = false, Name = @"avatarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int avatarId
		{
			get { return _avatarId ?? default(int); }
			set { _avatarId = value; }
		}

		/// <summary>
		/// Null means no name was supplied; the name property turns that into an empty string.
		/// </summary>
		public string _name;

		[ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name ?? ""; }
			set { _name = value; }
		}

		public int? _level;

		[ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level ?? default(int); }
			set { _level = value; }
		}

		/// <summary>
		/// Repeated field: the list is created with the object and has no setter, so it is never
		/// null. The deserializer appends each decoded BattleUnit to it, so callers must Add to or
		/// Clear it rather than replace it.
		/// </summary>
		private readonly List<BattleUnit> _unit = new List<BattleUnit>();
		/// <summary>
		/// There is no DefaultValue here because a repeated field has no single default. Each
		/// element is written as its own tag 5 entry in list order, and an empty list writes
		/// nothing.
		/// </summary>
		[ProtoMember(5, Name = @"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<BattleUnit> unit
		{
			get { return _unit; }
		}

		private ShipUnit _ship = null;
		[ProtoMember(6, IsRequired = false, Name = @"ship", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public ShipUnit ship
		{
			get { return _ship; }
			set { _ship = value; }
		}

		/// <summary>
		/// Holds side-wide stat values; null when not sent.
		/// </summary>
		private PropAllAdd _allAdd = null;
		[ProtoMember(7, IsRequired = false, Name = @"allAdd", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public PropAllAdd allAdd
		{
			get { return _allAdd; }
			set { _allAdd = value; }
		}

		/// <summary>
		/// battle_power reads as 0 when absent.
		/// </summary>
		public int? _battle_power;

		[ProtoMember(8, IsRequired = false, Name = @"battle_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int battle_power
		{
			get { return _battle_power ?? default(int); }
			set { _battle_power = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable()]
	[ProtoContract(Name = @"PropAllAdd")]
	public partial class PropAllAdd : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Every PropAllAdd value is a double that reads as 0.0 when absent, the same as an
		/// explicit zero.
		/// </summary>
		public double? _hp;

		[ProtoMember(1, IsRequired = false, Name = @"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double hp
		{
			get { return _hp ?? default(double); }
			set { _hp = value; }
		}
		public double? _defense;

		[ProtoMember(2, IsRequired = false, Name = @"defense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double defense
		{
			get { return _defense ?? default(double); }
			set { _defense = value; }
		}
		public double? _atk;

		[ProtoMember(3, IsRequired = false, Name = @"atk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double atk
		{
			get { return _atk ?? default(double); }
			set { _atk = value; }
		}
		public double? _incDamage;

		[ProtoMember(4, IsRequired = false, Name = @"incDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double incDamage
		{
			get { return _incDamage ?? default(double); }
			set { _incDamage = value; }
		}
		public double? _lightResist;

		[ProtoMember(5, IsRequired = false, Name = @"lightResist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double lightResist
		{
			get { return _lightResist ?? default(double); }
			set { _lightResist = value; }
		}
		public double? _entityResist;

		[ProtoMember(6, IsRequired = false, Name = @"entityResist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double entityResist
		{
			get { return _entityResist ?? default(double); }
			set { _entityResist = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable()]
	[ProtoContract(Name = @"BattleUnit")]
	public partial class BattleUnit : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// BattleUnit's members start at tag 2, and no member uses tag 1. If an incoming stream has
		/// tag 1, it lands in the extension object rather than in a property.
		/// </summary>
		public int? _level;

		[ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level ?? default(int); }
			set { _level = value; }
		}
		public int? _pos;

		[ProtoMember(3, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int pos
		{
			get { return _pos ?? default(int); }
			set { _pos = value; }
		}
		public int? _soulId;

		[ProtoMember(4, IsRequired = false, Name = @"soulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int soulId
		{
			get { return _soulId ?? default(int); }
			set { _soulId = value; }
		}
		/// <summary>
		/// curHp and hp are separate fields, so a damaged unit is sent with both, for example curHp
		/// 350.0 and hp 500.0. Nothing in this class keeps curHp at or below hp.
		/// </summary>
		public double? _curHp;

		[ProtoMember(5, IsRequired = false, Name = @"curHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double curHp
		{
			get { return _curHp ?? default(double); }
			set { _curHp = value; }
		}
		public double? _hp;

		[ProtoMember(6, IsRequired = false, Name = @"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double hp
		{
			get { return _hp ?? default(double); }
			set { _hp = value; }
		}
		public double? _atk;

		[ProtoMember(7, IsRequired = false, Name = @"atk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double atk
		{
			get { return _atk ?? default(double); }
			set { _atk = value; }
		}
		public double? _defense;

		[ProtoMember(8, IsRequired = false, Name = @"defense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double defense
		{
			get { return _defense ?? default(double); }
			set { _defense = value; }
		}
		/// <summary>
		/// crit and critMulti are independent doubles, each 0.0 when absent.
		/// </summary>
		public double? _crit;

		[ProtoMember(9, IsRequired = false, Name = @"crit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double crit
		{
			get { return _crit ?? default(double); }
			set { _crit = value; }
		}
		public double? _dodge;

		[ProtoMember(10, IsRequired = false, Name = @"dodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double dodge
		{
			get { return _dodge ?? default(double); }
			set { _dodge = value; }
		}
		public double? _lightResist;

		[ProtoMember(11, IsRequired = false, Name = @"lightResist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double lightResist
		{
			get { return _lightResist ?? default(double); }
			set { _lightResist = value; }
		}
		public double? _entityResist;

		[ProtoMember(12, IsRequired = false, Name = @"entityResist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double entityResist
		{
			get { return _entityResist ?? default(double); }
			set { _entityResist = value; }
		}
		public double? _decDamage;

		[ProtoMember(13, IsRequired = false, Name = @"decDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double decDamage
		{
			get { return _decDamage ?? default(double); }
			set { _decDamage = value; }
		}
		public double? _incDamage;

		[ProtoMember(14, IsRequired = false, Name = @"incDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double incDamage
		{
			get { return _incDamage ?? default(double); }
			set { _incDamage = value; }
		}
		public double? _fireRange;

		[ProtoMember(15, IsRequired = false, Name = @"fireRange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double fireRange
		{
			get { return _fireRange ?? default(double); }
			set { _fireRange = value; }
		}
		public double? _moveSpeed;

		[ProtoMember(16, IsRequired = false, Name = @"moveSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double moveSpeed
		{
			get { return _moveSpeed ?? default(double); }
			set { _moveSpeed = value; }
		}
		public double? _atkSpeed;

		[ProtoMember(17, IsRequired = false, Name = @"atkSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double atkSpeed
		{
			get { return _atkSpeed ?? default(double); }
			set { _atkSpeed = value; }
		}
		public double? _critMulti;

		[ProtoMember(18, IsRequired = false, Name = @"critMulti", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double critMulti
		{
			get { return _critMulti ?? default(double); }
			set { _critMulti = value; }
		}

		/// <summary>
		/// equipSkill and soulSkill are two separate repeated lists of the same SkillUnit type,
		/// told apart only by tags 19 and 20. Moving a skill from one list to the other changes
		/// which tag it is written under.
		/// </summary>
		private readonly List<SkillUnit> _equipSkill = new List<SkillUnit>();
		[ProtoMember(19, Name = @"equipSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SkillUnit> equipSkill
		{
			get { return _equipSkill; }
		}

		private readonly List<SkillUnit> _soulSkill = new List<SkillUnit>();
		[ProtoMember(20, Name = @"soulSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SkillUnit> soulSkill
		{
			get { return _soulSkill; }
		}
		/// <summary>
		/// quality, refactor_num and strength all read as 0 when unsent.
		/// </summary>
		public int? _quality;

		[ProtoMember(21, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int quality
		{
			get { return _quality ?? default(int); }
			set { _quality = value; }
		}

		public int? _refactor_num;

		[ProtoMember(22, IsRequired = false, Name = @"refactor_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int refactor_num
		{
			get { return _refactor_num ?? default(int); }
			set { _refactor_num = value; }
		}

		public int? _strength;

		[ProtoMember(23, IsRequired = false, Name = @"strength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int strength
		{
			get { return _strength ?? default(int); }
			set { _strength = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable()]
	[ProtoContract(Name = @"SkillUnit")]
	public partial class SkillUnit : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A SkillUnit pairs a skill id with its level; both read as 0 when absent.
		/// </summary>
		public int? _id;

		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id ?? default(int); }
			set { _id = value; }
		}

		public int? _level;

		[ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level ?? default(int); }
			set { _level = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable()]
	[ProtoContract(Name = @"ShipUnit")]
	public partial class ShipUnit : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The ship id is a 32-bit int, unlike the 64-bit BattleRole id.
		/// </summary>
		public int? _id;

		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id ?? default(int); }
			set { _id = value; }
		}

		/// <summary>
		/// morale is a double that reads as 0.0 when not sent.
		/// </summary>
		public double? _morale;

		[ProtoMember(2, IsRequired = false, Name = @"morale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double morale
		{
			get { return _morale ?? default(double); }
			set { _morale = value; }
		}

		/// <summary>
		/// Like the other repeated members, this list is allocated once, is never null, and is
		/// filled by appending during decoding.
		/// </summary>
		private readonly List<SkillUnit> _skill = new List<SkillUnit>();
		[ProtoMember(3, Name = @"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SkillUnit> skill
		{
			get { return _skill; }
		}

		/// <summary>
		/// Tag 12 is declared between tags 3 and 4; the wire binding comes from the tag number, not
		/// from where the member sits in the class.
		/// </summary>
		public int? _level;

		[ProtoMember(12, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level ?? default(int); }
			set { _level = value; }
		}

		/// <summary>
		/// Repeated int32 ids. Since the member is not marked as packed, each id is written as a
		/// separate tag 4 varint entry, and list order is preserved.
		/// </summary>
		private readonly List<int> _equipId = new List<int>();
		[ProtoMember(4, Name = @"equipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> equipId
		{
			get { return _equipId; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

}
