/*
 * protobuf-net message for one recharge entry. The four int fields use the same pattern as the
 * other messages: a nullable backing field, and a property that reads 0 while it is null. Fields 5
 * and 6 are repeated lists.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ActSingleRechargeEntry")]
  public class ActSingleRechargeEntry : IExtensible
  {
    public int? _id;
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id ?? default(int); }
      set { _id = value; }
    }
    public int? _rmb;
    [ProtoMember(2, IsRequired = false, Name=@"rmb", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rmb
    {
      get { return _rmb ?? default(int); }
      set { _rmb = value; }
    }
    public int? _gold;
    [ProtoMember(3, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gold
    {
      get { return _gold ?? default(int); }
      set { _gold = value; }
    }
    public int? _diamond;
    [ProtoMember(4, IsRequired = false, Name=@"diamond", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int diamond
    {
      get { return _diamond ?? default(int); }
      set { _diamond = value; }
    }
    /// <summary>
    /// Created with the object and readonly, so the list is never null; it is filled by adding
    /// entries, not by assigning a new list.
    /// </summary>
    private readonly List<RewardItem> _items = new List<RewardItem>();
    [ProtoMember(5, Name=@"items", DataFormat = DataFormat.Default)]
    public List<RewardItem> items
    {
      get { return _items; }
    }
    private readonly List<RewardShipEquip> _ship_equips = new List<RewardShipEquip>();
    [ProtoMember(6, Name=@"ship_equips", DataFormat = DataFormat.Default)]
    public List<RewardShipEquip> ship_equips
    {
      get { return _ship_equips; }
    }
    /// <summary>
    /// Holds fields not declared in this contract; Extensible.GetExtensionObject creates it only
    /// when createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
