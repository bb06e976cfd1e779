/*
 * Declares protobuf-net wire contracts for activity requests and responses, with no logic beyond
 * default values. Each class maps its properties to numbered tags that protobuf-net reads and
 * writes. Optional scalars live in nullable backing fields, so an unset value reads back as 0, an
 * empty string or the zero enum value. Required scalars are plain fields and are written every
 * time. Repeated members are get-only lists created with the object, and protobuf-net fills them
 * in place. Every class keeps an extension object, so tags it does not declare are kept through a
 * read and a re-write.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace com.torlebex.xxjn.proto
{
  /// <summary>
  /// Response carrying only a required result. Because the member is required, the value is written
  /// even when it is the enum's zero member.
  /// </summary>
  [Serializable, ProtoContract(Name = @"GetActContinuousRechargeRwdResponse")]
  public class GetActContinuousRechargeRwdResponse : IExtensible
  {
    /// <summary>
    /// A plain, non-nullable field, so an instance that was never assigned and one set to the zero
    /// member cannot be told apart.
    /// </summary>
    private ActivityResult _result;
    /// <summary>
    /// Holds tags found on the wire that this class does not declare. It stays null until
    /// protobuf-net asks for it with createIfMissing set.
    /// </summary>
    private IExtension extensionObject;

    /// <summary>
    /// TwosComplement encodes the enum's underlying int as a plain varint, so a negative value
    /// would take ten bytes on the wire.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    public ActivityResult result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Explicit interface member. It creates the extension storage lazily through the ref argument
    /// and returns null when createIfMissing is false and nothing has been stored yet.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One reward tier: required id and days, optional gold and diamond amounts, and two repeated
  /// reward lists.
  /// </summary>
  [Serializable, ProtoContract(Name = @"ActContinuousRechargeEntry")]
  public class ActContinuousRechargeEntry : IExtensible
  {
    private int _id;
    private int _days;
    /// <summary>
    /// Public nullable backing field. Null means tag 3 was absent from the decoded data or gold was
    /// never assigned, which lets a caller tell "unset" from an explicit 0.
    /// </summary>
    public int? _gold;
    public int? _diamond;
    /// <summary>
    /// Readonly, so protobuf-net appends decoded elements instead of replacing the list. Merging a
    /// second payload into the same instance adds to the items already there.
    /// </summary>
    private readonly List<RewardItem> _items = new List<RewardItem>();
    private readonly List<RewardShipEquip> _ship_equips = new List<RewardShipEquip>();
    private IExtension extensionObject;

    /// <summary>
    /// Required int, written even when 0.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = "id", DataFormat = DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    [ProtoMember(2, IsRequired = true, Name = "days", DataFormat = DataFormat.TwosComplement)]
    public int days
    {
      get { return _days; }
      set { _days = value; }
    }
    /// <summary>
    /// With DefaultValue(0), the writer omits tag 3 when gold is 0. On the next read _gold stays
    /// null, and the getter still returns 0.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name = "gold", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int gold
    {
      get { return _gold ?? 0; }
      set { _gold = value; }
    }
    [ProtoMember(4, IsRequired = false, Name = "diamond", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int diamond
    {
      get { return _diamond ?? 0; }
      set { _diamond = value; }
    }
    /// <summary>
    /// Each RewardItem is written as its own length-delimited sub-message under tag 5, once per
    /// element. An empty list writes nothing.
    /// </summary>
    [ProtoMember(5, Name = @"items", DataFormat = DataFormat.Default)]
    public List<RewardItem> items => _items;
    [ProtoMember(6, Name = @"ship_equips", DataFormat = DataFormat.Default)]
    public List<RewardShipEquip> ship_equips => _ship_equips;
    /// <summary>
    /// Same lazy extension storage as the other contracts.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request with no declared members. It encodes to an empty payload unless unknown tags were
  /// captured in its extension object.
  /// </summary>
  [Serializable, ProtoContract(Name = @"GetActArenaRequest")]
  public class GetActArenaRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Optional start and end plus a list of ActArenaUnit entries. A missing start or end reads as 0.
  /// </summary>
  [Serializable, ProtoContract(Name = @"GetActArenaResponse")]
  public class GetActArenaResponse : IExtensible
  {
    public int? _start;
    public int? _end;
    /// <summary>
    /// Filled in place during decoding, because the property exposes only a getter.
    /// </summary>
    private readonly List<ActArenaUnit> _unit = new List<ActArenaUnit>();
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name = @"start", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int start
    {
      get { return _start ?? 0; }
      set { _start = value; }
    }
    [ProtoMember(2, IsRequired = false, Name = @"end", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int end
    {
      get { return _end ?? 0; }
      set { _end = value; }
    }
    [ProtoMember(3, Name = @"unit", DataFormat = DataFormat.Default)]
    public List<ActArenaUnit> unit => _unit;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One unit of the arena response: an optional start/end pair and a float rate, each defaulting
  /// to zero when absent.
  /// </summary>
  [Serializable, ProtoContract(Name = @"ActArenaUnit")]
  public class ActArenaUnit : IExtensible
  {
    public int? _start;
    public int? _end;
    public float? _rate;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name = @"start", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int start
    {
      get { return _start ?? 0; }
      set { _start = value; }
    }
    [ProtoMember(2, IsRequired = false, Name = @"end", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int end
    {
      get { return _end ?? 0; }
      set { _end = value; }
    }
    /// <summary>
    /// FixedSize writes the float as four raw bytes whatever its value. A rate of 0.5f costs the
    /// same four bytes as 1000f, but is omitted entirely when it equals the 0f default.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name = @"rate", DataFormat = DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float rate
    {
      // default(float) is 0f, so an absent tag 3 reads as 0f.
      get { return _rate ?? default(float); }
      set { _rate = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Empty request; only the extension object can carry data.
  /// </summary>
  [Serializable, ProtoContract(Name = @"GetExclusiveExchangeRequest")]
  public class GetExclusiveExchangeRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Optional start and end, followed by three repeated lists under tags 3 to 5.
  /// </summary>
  [Serializable, ProtoContract(Name = @"GetExclusiveExchangeResponse")]
  public class GetExclusiveExchangeResponse : IExtensible
  {
    public int? _start;
    public int? _end;
    /// <summary>
    /// Decoded ExclusiveExchangeItem entries, appended in wire order.
    /// </summary>
    private readonly List<ExclusiveExchangeItem> _entries = new List<ExclusiveExchangeItem>();
    /// <summary>
    /// RoleNum and MultiNum elements are appended in the order they arrive; this class does no
    /// matching between them and the entries.
    /// </summary>
    private readonly List<RoleNum> _role_nums = new List<RoleNum>();
    private readonly List<MultiNum> _server_nums = new List<MultiNum>();
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name = @"start", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int start
    {
      get { return _start ?? 0; }
      set { _start = value; }
    }
    [ProtoMember(2, IsRequired = false, Name = @"end", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int end
    {
      get { return _end ?? 0; }
      set { _end = value; }
    }
    [ProtoMember(3, Name = @"entries", DataFormat = DataFormat.Default)]
    public List<ExclusiveExchangeItem> entries => _entries;
    [ProtoMember(4, Name = @"role_nums", DataFormat = DataFormat.Default)]
    public List<RoleNum> role_nums => _role_nums;
    [ProtoMember(5, Name = @"server_nums", DataFormat = DataFormat.Default)]
    public List<MultiNum> server_nums => _server_nums;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Nineteen optional ints with no required member: id, four cost pairs, four reward pairs, and
  /// two max counts.
  /// </summary>
  [Serializable, ProtoContract(Name = @"ExclusiveExchangeItem")]
  public class ExclusiveExchangeItem : IExtensible
  {
    public int? _id;
    /// <summary>
    /// Each costN is followed by its cost_numN on the next tag, so pair 1 is tags 2 and 3 and pair
    /// 4 is tags 8 and 9.
    /// </summary>
    public int? _cost1;
    public int? _cost_num1;
    public int? _cost2;
    public int? _cost_num2;
    public int? _cost3;
    public int? _cost_num3;
    public int? _cost4;
    public int? _cost_num4;
    /// <summary>
    /// Reward pairs continue the same pattern on tags 10 to 17. For example, reward2 is tag 12 and
    /// reward_num2 is tag 13.
    /// </summary>
    public int? _reward1;
    public int? _reward_num1;
    public int? _reward2;
    public int? _reward_num2;
    public int? _reward3;
    public int? _reward_num3;
    public int? _reward4;
    public int? _reward_num4;
    /// <summary>
    /// role_max_num is tag 18 and server_max_num is tag 19. Both read as 0 when absent.
    /// </summary>
    public int? _role_max_num;
    public int? _server_max_num;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int id
    {
      get { return _id ?? 0; }
      set { _id = value; }
    }
    /// <summary>
    /// If an item's payload carries only tags 1 and 2, cost1 holds its value while cost_num1 reads
    /// 0 and _cost_num1 stays null.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"cost1", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int cost1
    {
      get { return _cost1 ?? 0; }
      set { _cost1 = value; }
    }
    [ProtoMember(3, IsRequired = false, Name = @"cost_num1", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int cost_num1
    {
      get { return _cost_num1 ?? 0; }
      set { _cost_num1 = value; }
    }
    [ProtoMember(4, IsRequired = false, Name = @"cost2", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int cost2
    {
      get { return _cost2 ?? 0; }
      set { _cost2 = value; }
    }
    [ProtoMember(5, IsRequired = false, Name = @"cost_num2", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int cost_num2
    {
      get { return _cost_num2 ?? 0; }
      set { _cost_num2 = value; }
    }
    [ProtoMember(6, IsRequired = false, Name = @"cost3", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int cost3
    {
      get { return _cost3 ?? 0; }
      set { _cost3 = value; }
    }
    [ProtoMember(7, IsRequired = false, Name = @"cost_num3", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int cost_num3
    {
      get { return _cost_num3 ?? 0; }
      set { _cost_num3 = value; }
    }
    [ProtoMember(8, IsRequired = false, Name = @"cost4", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int cost4
    {
      get { return _cost4 ?? 0; }
      set { _cost4 = value; }
    }
    /// <summary>
    /// cost_num4 closes the cost block. A slot whose pair was never sent reads 0 for both its id
    /// and its count.
    /// </summary>
    [ProtoMember(9, IsRequired = false, Name = @"cost_num4", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int cost_num4
    {
      get { return _cost_num4 ?? 0; }
      set { _cost_num4 = value; }
    }
    [ProtoMember(10, IsRequired = false, Name = @"reward1", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int reward1
    {
      get { return _reward1 ?? 0; }
      set { _reward1 = value; }
    }
    [ProtoMember(11, IsRequired = false, Name = @"reward_num1", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int reward_num1
    {
      get { return _reward_num1 ?? 0; }
      set { _reward_num1 = value; }
    }
    [ProtoMember(12, IsRequired = false, Name = @"reward2", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int reward2
    {
      get { return _reward2 ?? 0; }
      set { _reward2 = value; }
    }
    [ProtoMember(13, IsRequired = false, Name = @"reward_num2", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int reward_num2
    {
      get { return _reward_num2 ?? 0; }
      set { _reward_num2 = value; }
    }
    [ProtoMember(14, IsRequired = false, Name = @"reward3", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int reward3
    {
      get { return _reward3 ?? 0; }
      set { _reward3 = value; }
    }
    [ProtoMember(15, IsRequired = false, Name = @"reward_num3", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int reward_num3
    {
      get { return _reward_num3 ?? 0; }
      set { _reward_num3 = value; }
    }
    [ProtoMember(16, IsRequired = false, Name = @"reward4", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int reward4
    {
      get { return _reward4 ?? 0; }
      set { _reward4 = value; }
    }
    [ProtoMember(17, IsRequired = false, Name = @"reward_num4", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int reward_num4
    {
      get { return _reward_num4 ?? 0; }
      set { _reward_num4 = value; }
    }
    /// <summary>
    /// A value of 0 here is not written, so a decoded 0 and an absent tag look the same through the
    /// getter.
    /// </summary>
    [ProtoMember(18, IsRequired = false, Name = @"role_max_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int role_max_num
    {
      get { return _role_max_num ?? 0; }
      set { _role_max_num = value; }
    }
    [ProtoMember(19, IsRequired = false, Name = @"server_max_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int server_max_num
    {
      get { return _server_max_num ?? 0; }
      set { _server_max_num = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries one optional entry_id. If it is 0, the tag is not written, and the receiver reads 0
  /// either way.
  /// </summary>
  [Serializable, ProtoContract(Name = @"ExclusiveExchangeItemRequest")]
  public class ExclusiveExchangeItemRequest : IExtensible
  {
    public int? _entry_id;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name = @"entry_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int entry_id
    {
      get { return _entry_id ?? 0; }
      set { _entry_id = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Response with a single optional result.
  /// </summary>
  [Serializable, ProtoContract(Name = @"ExclusiveExchangeItemResponse")]
  public class ExclusiveExchangeItemResponse : IExtensible
  {
    /// <summary>
    /// Nullable, so an unset result stays null here while the getter substitutes a value.
    /// </summary>
    public ActivityResult? _result;
    private IExtension extensionObject;

    /// <summary>
    /// The writer omits the result when it equals the ACTIVITY_SUCCESS named in the attribute.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result
    {
      // default(ActivityResult) is the enum member whose underlying value is 0. That is what an
      // absent tag reads as.
      get { return _result ?? default(ActivityResult); }
      set { _result = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Empty request, like the other Get*Request classes.
  /// </summary>
  [Serializable, ProtoContract(Name = @"GetActRechargeRankRequest")]
  public class GetActRechargeRankRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Required start and end, plus an optional rank_url string.
  /// </summary>
  [Serializable, ProtoContract(Name = @"GetActRechargeRankResponse")]
  public class GetActRechargeRankResponse : IExtensible
  {
    /// <summary>
    /// Plain field behind a required member, so tag 1 is written even when start is 0.
    /// </summary>
    private int _start;
    private int _end;
    public string _rank_url;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name = @"start", DataFormat = DataFormat.TwosComplement)]
    public int start
    {
      get { return _start; }
      set { _start = value; }
    }
    [ProtoMember(2, IsRequired = true, Name = @"end", DataFormat = DataFormat.TwosComplement)]
    public int end
    {
      get { return _end; }
      set { _end = value; }
    }
    /// <summary>
    /// A string with DataFormat.Default is written as length-prefixed UTF-8. The "" default means
    /// an empty string is omitted.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name = @"rank_url", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string rank_url
    {
      // A null or never-set backing field reads as an empty string, so callers need no null check.
      get { return _rank_url ?? ""; }
      set { _rank_url = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Empty request paired with the response below.
  /// </summary>
  [Serializable, ProtoContract(Name = @"GetActRechargeGiveGaoDaRequest")]
  public class GetActRechargeGiveGaoDaRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Same shape as the recharge rank response, with url on tag 3.
  /// </summary>
  [Serializable, ProtoContract(Name = @"GetActRechargeGiveGaoDaResponse")]
  public class GetActRechargeGiveGaoDaResponse : IExtensible
  {
    private int _start;
    private int _end;
    /// <summary>
    /// Public, so a caller can still see null where the getter would report "".
    /// </summary>
    public string _url;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name = @"start", DataFormat = DataFormat.TwosComplement)]
    public int start
    {
      get { return _start; }
      set { _start = value; }
    }
    [ProtoMember(2, IsRequired = true, Name = @"end", DataFormat = DataFormat.TwosComplement)]
    public int end
    {
      get { return _end; }
      set { _end = value; }
    }
    [ProtoMember(3, IsRequired = false, Name = @"url", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string url
    {
      get { return _url ?? ""; }
      set { _url = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Empty request paired with the cumulative-server response.
  /// </summary>
  [Serializable, ProtoContract(Name = @"GetActRechargeCumulativeServerRequest")]
  public class GetActRechargeCumulativeServerRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Required start and end, with an optional url that reads as "" when unset.
  /// </summary>
  [Serializable, ProtoContract(Name = @"GetActRechargeCumulativeServerResponse")]
  public class GetActRechargeCumulativeServerResponse : IExtensible
  {
    private int _start;
    private int _end;
    public string _url;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name = @"start", DataFormat = DataFormat.TwosComplement)]
    public int start
    {
      get { return _start; }
      set { _start = value; }
    }
    [ProtoMember(2, IsRequired = true, Name = @"end", DataFormat = DataFormat.TwosComplement)]
    public int end
    {
      get { return _end; }
      set { _end = value; }
    }
    [ProtoMember(3, IsRequired = false, Name = @"url", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string url
    {
      get { return _url ?? ""; }
      set { _url = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request with one optional int, opt_type. Any value, including negatives, is accepted as is.
  /// </summary>
  [Serializable, ProtoContract(Name = @"DalnotecFbShareRequest")]
  public class DalnotecFbShareRequest : IExtensible
  {
    /// <summary>
    /// Null until assigned or decoded. Assigning 0 makes it non-null, yet tag 1 is still left off
    /// the wire.
    /// </summary>
    public int? _opt_type;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name = @"opt_type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int opt_type
    {
      get { return _opt_type ?? 0; }
      set { _opt_type = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Response with an optional get_state int and an optional result on tags 1 and 2.
  /// </summary>
  [Serializable, ProtoContract(Name = @"DalnotecFbShareResponse")]
  public class DalnotecFbShareResponse : IExtensible
  {
    public int? _get_state;
    public ActivityResult? _result;
    private IExtension extensionObject;

    /// <summary>
    /// get_state reads 0 when tag 1 is absent, which is indistinguishable from a sent 0 once
    /// decoded.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"get_state", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int get_state
    {
      get { return _get_state ?? 0; }
      set { _get_state = value; }
    }
    [ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result
    {
      get { return _result ?? default(ActivityResult); }
      set { _result = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request with one optional entry_id, laid out the same way as ExclusiveExchangeItemRequest.
  /// </summary>
  [Serializable, ProtoContract(Name = @"lifeLongRequest")]
  public class lifeLongRequest : IExtensible
  {
    public int? _entry_id;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name = @"entry_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int entry_id
    {
      get { return _entry_id ?? default(int); }
      set { _entry_id = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Response with one optional result. It reads as the zero enum member when tag 1 is missing, as
  /// in the other result-only responses.
  /// </summary>
  [Serializable, ProtoContract(Name = @"lifeLongResponse")]
  public class lifeLongResponse : IExtensible
  {
    public ActivityResult? _result;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result
    {
      get { return _result ?? default(ActivityResult); }
      set { _result = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
