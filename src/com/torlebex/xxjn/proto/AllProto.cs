/*
 * Defines protobuf-net message contracts for battle results, rewards, dungeon sweeps, attack-count
 * resets, enemy lookups and event data. Each class is a plain data holder that the ProtoBuf
 * serializer reads and writes through its ProtoMember-tagged properties. Messages nest inside each
 * other: a finish response carries a BattleReward, which holds lists of ItemDrop and BattleExp
 * entries, and a sweep response holds a whole list of rewards. Scalar values sit in nullable
 * backing fields behind non-nullable properties, so a value that was never set reads as its
 * default. Each class also keeps an extension object that holds any fields the decoder did not
 * recognise.
 */
namespace com.torlebex.xxjn.proto {
  /// <summary>
  /// One entry of a per-side list in BattleFinishRequest, pairing a pos value with a curHp value;
  /// the same class is used for both the leftAtk list and the leftDef list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleSoulLeft")]
  public class BattleSoulLeft : global::ProtoBuf.IExtensible
  {
    public BattleSoulLeft() {}
    
    /// <summary>
    /// The backing field is public and nullable, so a caller can test HasValue to tell "never set"
    /// apart from an explicit zero, while the property below always gives a plain int.
    /// </summary>
    public int? _pos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos
    {
      // Falls back to 0 when nothing was assigned or decoded, so readers never see a null even on
      // an empty message.
      get { return _pos ?? default(int); }
      set { _pos = value; }
    }
    /// <summary>
    /// Because curHp is not required and declares a default of 0, protobuf-net leaves it off the
    /// wire when the property equals 0; after setting curHp = 0 the sender's _curHp holds 0, but
    /// the receiver's _curHp stays null and only the getter turns it back into 0.
    /// </summary>
    public int? _curHp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int curHp
    {
      get { return _curHp ?? default(int); }
      set { _curHp = value; }
    }
    /// <summary>
    /// Created lazily by the helper below and shared by nothing else; it keeps unknown fields found
    /// while decoding so they are written back out again if this object is serialized once more.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation used by protobuf-net itself; with createIfMissing false
    /// it can return null when no unknown data was ever seen.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request sent when a battle finishes, carrying the battle type, the remaining state of both
  /// sides as lists, two per-side counts and a seconds value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleFinishRequest")]
  public class BattleFinishRequest : global::ProtoBuf.IExtensible
  {
    public BattleFinishRequest() {}
    
    /// <summary>
    /// Unlike the int fields, this backing field is not nullable and starts at BATTLE_ECTYPE, so an
    /// unset type and an explicit BATTLE_ECTYPE look the same and neither is written, since it
    /// equals the declared default.
    /// </summary>
    private BattleType _type = BattleType.BATTLE_ECTYPE;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BattleType.BATTLE_ECTYPE)]
    public BattleType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// The list is created once and never replaced; there is no setter, so callers and the
    /// deserializer add entries to this same instance instead of assigning a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleSoulLeft> _leftAtk = new global::System.Collections.Generic.List<BattleSoulLeft>();
    /// <summary>
    /// A repeated field: each element is written as its own tag-2 entry, and decoding appends to
    /// whatever the list already holds, so reusing an instance for a second decode accumulates
    /// entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"leftAtk", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleSoulLeft> leftAtk
    {
      get { return _leftAtk; }
    }
  
    /// <summary>
    /// Same pattern as leftAtk but under tag 3; the two lists are separate and nothing here checks
    /// that they have matching lengths or positions.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleSoulLeft> _leftDef = new global::System.Collections.Generic.List<BattleSoulLeft>();
    [global::ProtoBuf.ProtoMember(3, Name=@"leftDef", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleSoulLeft> leftDef
    {
      get { return _leftDef; }
    }
  
    /// <summary>
    /// Tags 4 and 5 are per-side counts paired with the two lists above; as with every optional int
    /// here, a value of 0 is omitted when sending.
    /// </summary>
    public int? _leftAtkDogface;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"leftAtkDogface", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int leftAtkDogface
    {
      get { return _leftAtkDogface ?? default(int); }
      set { _leftAtkDogface = value; }
    }
    public int? _leftDefDogface;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"leftDefDogface", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int leftDefDogface
    {
      get { return _leftDefDogface ?? default(int); }
      set { _leftDefDogface = value; }
    }
    /// <summary>
    /// The TwosComplement format writes the int as a plain varint, so small positive numbers take
    /// one or two bytes while any negative value takes the full ten-byte varint.
    /// </summary>
    public int? _leftSeconds;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"leftSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int leftSeconds
    {
      get { return _leftSeconds ?? default(int); }
      set { _leftSeconds = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Tags here are 2, 4 and 5, with 1 and 3 unused in this class; the tag numbers, not the property
  /// order or names, are what a peer matches on, so they must stay unchanged.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleFinishResponse")]
  public class BattleFinishResponse : global::ProtoBuf.IExtensible
  {
    public BattleFinishResponse() {}
    
    /// <summary>
    /// Starts at BATTLE_ECTYPE like the request's type, so a decoded response with no type field
    /// also reports BATTLE_ECTYPE.
    /// </summary>
    private BattleType _type = BattleType.BATTLE_ECTYPE;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BattleType.BATTLE_ECTYPE)]
    public BattleType type
    {
      get { return _type; }
      set { _type = value; }
    }
  
    /// <summary>
    /// Carried as an int rather than a bool; an absent field reads as 0, so a sender that wants to
    /// report 0 and one that sends nothing cannot be told apart by the receiver.
    /// </summary>
    public int? _win;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int win
    {
      get { return _win ?? default(int); }
      set { _win = value; }
    }
    /// <summary>
    /// A nested message that stays null unless set or decoded; when null it is not written at all,
    /// so callers must null-check reward before reading its fields.
    /// </summary>
    private BattleReward _reward = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleReward reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reward block shared by BattleFinishResponse and SweepEctypeResponse, holding currency-like
  /// counters, a list of item drops and a list of experience changes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleReward")]
  public class BattleReward : global::ProtoBuf.IExtensible
  {
    public BattleReward() {}
    
    public int? _gold;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gold
    {
      get { return _gold ?? default(int); }
      set { _gold = value; }
    }
    public int? _diamond;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int diamond
    {
      get { return _diamond ?? default(int); }
      set { _diamond = value; }
    }
    /// <summary>
    /// Repeated ItemDrop entries under tag 3; an empty list writes nothing, and a decoded message
    /// with no drops leaves it empty rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemDrop> _item = new global::System.Collections.Generic.List<ItemDrop>();
    [global::ProtoBuf.ProtoMember(3, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemDrop> item
    {
      get { return _item; }
    }
  
    /// <summary>
    /// Repeated BattleExp entries under tag 4, one per element, in the order they appear on the
    /// wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleExp> _exp = new global::System.Collections.Generic.List<BattleExp>();
    [global::ProtoBuf.ProtoMember(4, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleExp> exp
    {
      get { return _exp; }
    }
  
    public int? _arenaFame;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"arenaFame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int arenaFame
    {
      get { return _arenaFame ?? default(int); }
      set { _arenaFame = value; }
    }
    public int? _arenaScore;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"arenaScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int arenaScore
    {
      get { return _arenaScore ?? default(int); }
      set { _arenaScore = value; }
    }
    public int? _jade;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"jade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int jade
    {
      get { return _jade ?? default(int); }
      set { _jade = value; }
    }
    /// <summary>
    /// The Name given in the attribute matches the C# name here, including the underscore; the wire
    /// itself uses only tag 8.
    /// </summary>
    public int? _event_point;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"event_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int event_point
    {
      get { return _event_point ?? default(int); }
      set { _event_point = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Per-entry experience record inside BattleReward, holding two sets of exp, exp cap and level
  /// values plus an identifier, an added amount and a quality value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleExp")]
  public class BattleExp : global::ProtoBuf.IExtensible
  {
    public BattleExp() {}
    
    public int? _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type ?? default(int); }
      set { _type = value; }
    }
    /// <summary>
    /// Tags 2 to 4 and 5 to 7 form two triples of the same shape; nothing in this class computes
    /// one from the other or checks that the exp values stay under their max.
    /// </summary>
    public int? _oldExp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"oldExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int oldExp
    {
      get { return _oldExp ?? default(int); }
      set { _oldExp = value; }
    }
    public int? _oldExpMax;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"oldExpMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int oldExpMax
    {
      get { return _oldExpMax ?? default(int); }
      set { _oldExpMax = value; }
    }
    public int? _oldLevel;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"oldLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int oldLevel
    {
      get { return _oldLevel ?? default(int); }
      set { _oldLevel = value; }
    }
    public int? _exp;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int exp
    {
      get { return _exp ?? default(int); }
      set { _exp = value; }
    }
    public int? _expMax;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"expMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int expMax
    {
      get { return _expMax ?? default(int); }
      set { _expMax = value; }
    }
    public int? _level;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    public int? _avatarId;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"avatarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int avatarId
    {
      get { return _avatarId ?? default(int); }
      set { _avatarId = value; }
    }
    /// <summary>
    /// Tag 10 follows tag 8 directly, so 9 is unused in this class; reusing 9 for a new field would
    /// only be safe if no peer assigns it a different meaning.
    /// </summary>
    public int? _addExp;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"addExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addExp
    {
      get { return _addExp ?? default(int); }
      set { _addExp = value; }
    }
    public int? _quality;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int quality
    {
      get { return _quality ?? default(int); }
      set { _quality = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request naming a dungeon by id, a diff value, a repeat count and a 64-bit id, each optional
  /// and defaulting to zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SweepEctypeRequest")]
  public class SweepEctypeRequest : global::ProtoBuf.IExtensible
  {
    public SweepEctypeRequest() {}
    
    public int? _ectypeId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ectypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ectypeId
    {
      get { return _ectypeId ?? default(int); }
      set { _ectypeId = value; }
    }
    public int? _diff;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"diff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int diff
    {
      get { return _diff ?? default(int); }
      set { _diff = value; }
    }
    /// <summary>
    /// An unset num reads as 0; this class does no range check, so zero or negative counts pass
    /// through unchanged to whoever handles the request.
    /// </summary>
    public int? _num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num ?? default(int); }
      set { _num = value; }
    }
    /// <summary>
    /// The only 64-bit field in these messages; with TwosComplement it is a plain varint, so ids up
    /// to about two billion still take at most five bytes.
    /// </summary>
    public long? _ship_db_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ship_db_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long ship_db_id
    {
      get { return _ship_db_id ?? default(long); }
      set { _ship_db_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Sweep reply with a result code and a list of rewards; the list holds separate BattleReward
  /// objects and is not merged into one total here.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SweepEctypeResponse")]
  public class SweepEctypeResponse : global::ProtoBuf.IExtensible
  {
    public SweepEctypeResponse() {}
    
    /// <summary>
    /// An absent result reads as ECTYPE_SUCCESS, and setting ECTYPE_SUCCESS explicitly is not
    /// written since it equals the default, so on the wire success is marked by the field's
    /// absence.
    /// </summary>
    public EctypeResult? _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EctypeResult.ECTYPE_SUCCESS)]
    public EctypeResult result
    {
      get { return _result ?? EctypeResult.ECTYPE_SUCCESS; }
      set { _result = value; }
    }
    private readonly global::System.Collections.Generic.List<BattleReward> _reward = new global::System.Collections.Generic.List<BattleReward>();
    [global::ProtoBuf.ProtoMember(2, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleReward> reward
    {
      get { return _reward; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request that names only a dungeon id; an unset id reads as 0 and is not sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResetEctypeAtkNumRequest")]
  public class ResetEctypeAtkNumRequest : global::ProtoBuf.IExtensible
  {
    public ResetEctypeAtkNumRequest() {}
    
    public int? _ectypeId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ectypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ectypeId
    {
      get { return _ectypeId ?? default(int); }
      set { _ectypeId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResetEctypeAtkNumResponse")]
  public class ResetEctypeAtkNumResponse : global::ProtoBuf.IExtensible
  {
    public ResetEctypeAtkNumResponse() {}
    
    /// <summary>
    /// Same nullable enum pattern as SweepEctypeResponse.result, so an empty reply is read as
    /// success.
    /// </summary>
    public EctypeResult? _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EctypeResult.ECTYPE_SUCCESS)]
    public EctypeResult result
    {
      get { return _result ?? EctypeResult.ECTYPE_SUCCESS; }
      set { _result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request for the enemy of one dungeon, keyed by the same id and diff pair that
  /// SweepEctypeRequest uses under the same tags.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetEctypeEnemyRequest")]
  public class GetEctypeEnemyRequest : global::ProtoBuf.IExtensible
  {
    public GetEctypeEnemyRequest() {}
    
    public int? _ectypeId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ectypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ectypeId
    {
      get { return _ectypeId ?? default(int); }
      set { _ectypeId = value; }
    }
    public int? _diff;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"diff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int diff
    {
      get { return _diff ?? default(int); }
      set { _diff = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply carrying the enemy as a nested BattleRole plus a result code under tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetEctypeEnemyResponse")]
  public class GetEctypeEnemyResponse : global::ProtoBuf.IExtensible
  {
    public GetEctypeEnemyResponse() {}
    
    /// <summary>
    /// Stays null when the reply has no enemy, for example when only a result code was sent, so
    /// readers must check it before use.
    /// </summary>
    private BattleRole _defer = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"defer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleRole defer
    {
      get { return _defer; }
      set { _defer = value; }
    }
    /// <summary>
    /// Defaults to ECTYPE_SUCCESS exactly as the other results do; a reply holding only a null
    /// defer and no result still reads as success.
    /// </summary>
    public EctypeResult? _result;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EctypeResult.ECTYPE_SUCCESS)]
    public EctypeResult result
    {
      get { return _result ?? EctypeResult.ECTYPE_SUCCESS; }
      set { _result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Event data entry with a difficulty value, a point value, two fixed item slots and two string
  /// fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUnit")]
  public class EventUnit : global::ProtoBuf.IExtensible
  {
    public EventUnit() {}
    
    public int? _difficult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"difficult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int difficult
    {
      get { return _difficult ?? default(int); }
      set { _difficult = value; }
    }
    public int? _reward_point;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reward_point
    {
      get { return _reward_point ?? default(int); }
      set { _reward_point = value; }
    }
    /// <summary>
    /// Items are laid out as two flat groups of type, id and number under tags 3 to 5 and 6 to 8
    /// rather than as a repeated message, so only two slots fit and an empty slot simply reads as
    /// three zeros.
    /// </summary>
    public int? _item_type_1;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item_type_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_type_1
    {
      get { return _item_type_1 ?? default(int); }
      set { _item_type_1 = value; }
    }
    public int? _item_id_1;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"item_id_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_id_1
    {
      get { return _item_id_1 ?? default(int); }
      set { _item_id_1 = value; }
    }
    public int? _item_num_1;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_num_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_num_1
    {
      get { return _item_num_1 ?? default(int); }
      set { _item_num_1 = value; }
    }
    public int? _item_type_2;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"item_type_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_type_2
    {
      get { return _item_type_2 ?? default(int); }
      set { _item_type_2 = value; }
    }
    public int? _item_id_2;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"item_id_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_id_2
    {
      get { return _item_id_2 ?? default(int); }
      set { _item_id_2 = value; }
    }
    public int? _item_num_2;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"item_num_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_num_2
    {
      get { return _item_num_2 ?? default(int); }
      set { _item_num_2 = value; }
    }
    /// <summary>
    /// String fields use a null backing value and an empty-string default, so both null and "" are
    /// left off the wire.
    /// </summary>
    public string _disable_soul_type;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"disable_soul_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string disable_soul_type
    {
      // Returns "" instead of null, so callers can use the string directly without a null check;
      // any structure inside it is not parsed here.
      get { return _disable_soul_type ?? ""; }
      set { _disable_soul_type = value; }
    }
    public string _disable_matrix;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"disable_matrix", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string disable_matrix
    {
      get { return _disable_matrix ?? ""; }
      set { _disable_matrix = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request holding a single event id under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetEventMainRequest")]
  public class GetEventMainRequest : global::ProtoBuf.IExtensible
  {
    public GetEventMainRequest() {}
    
    /// <summary>
    /// An unset id reads as 0 and, like every optional int here, is not written when it equals 0.
    /// </summary>
    public int? _event_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int event_id
    {
      get { return _event_id ?? default(int); }
      set { _event_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
