/*
 * A protobuf response carrying a URL string, a reward_id, gold and diamond amounts, two item slots
 * and two equip slots, in fields 1 to 12. Each slot pairs an id with a count. All members are
 * optional: the string defaults to "" and the numbers to 0, and those defaults are left off the
 * wire. A reader therefore sees "" and zeros for anything the sender did not fill in. Only the
 * nullable backing fields show whether a value was actually assigned or decoded.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"FacebookGiftResponse")]
  public class FacebookGiftResponse : IExtensible
  {
    /// <summary>
    /// Setting facebook_url to null is allowed. The getter then returns "", and nothing is written
    /// for field 1.
    /// </summary>
    public string _facebook_url;
    [ProtoMember(1, IsRequired = false, Name=@"facebook_url", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string facebook_url
    {
      get { return _facebook_url ?? ""; }
      set { _facebook_url = value; }
    }
    /// <summary>
    /// reward_id is a varint: a value of 127 fits in one byte after the tag, while 128 needs two.
    /// </summary>
    public int? _reward_id;
    [ProtoMember(2, IsRequired = false, Name=@"reward_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reward_id
    {
      get { return _reward_id ?? default(int); }
      set { _reward_id = value; }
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
    /// item_1/item_num_1 and item_2/item_num_2 use fields 5 to 8, and equip_1/equip_num_1 and
    /// equip_2/equip_num_2 use fields 9 to 12. No check in this class ties a count to its id.
    /// </summary>
    public int? _item_1;
    [ProtoMember(5, IsRequired = false, Name=@"item_1", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_1
    {
      get { return _item_1 ?? default(int); }
      set { _item_1 = value; }
    }
    public int? _item_num_1;
    [ProtoMember(6, IsRequired = false, Name=@"item_num_1", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_num_1
    {
      get { return _item_num_1 ?? default(int); }
      set { _item_num_1 = value; }
    }
    public int? _item_2;
    [ProtoMember(7, IsRequired = false, Name=@"item_2", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_2
    {
      get { return _item_2 ?? default(int); }
      set { _item_2 = value; }
    }
    public int? _item_num_2;
    [ProtoMember(8, IsRequired = false, Name=@"item_num_2", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_num_2
    {
      get { return _item_num_2 ?? default(int); }
      set { _item_num_2 = value; }
    }
    public int? _equip_1;
    [ProtoMember(9, IsRequired = false, Name=@"equip_1", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int equip_1
    {
      get { return _equip_1 ?? default(int); }
      set { _equip_1 = value; }
    }
    public int? _equip_num_1;
    [ProtoMember(10, IsRequired = false, Name=@"equip_num_1", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int equip_num_1
    {
      get { return _equip_num_1 ?? default(int); }
      set { _equip_num_1 = value; }
    }
    public int? _equip_2;
    [ProtoMember(11, IsRequired = false, Name=@"equip_2", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int equip_2
    {
      get { return _equip_2 ?? default(int); }
      set { _equip_2 = value; }
    }
    public int? _equip_num_2;
    [ProtoMember(12, IsRequired = false, Name=@"equip_num_2", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int equip_num_2
    {
      get { return _equip_num_2 ?? default(int); }
      set { _equip_num_2 = value; }
    }
    /// <summary>
    /// Keeps any wire fields not declared above, so they are written back unchanged if this message
    /// is serialized again.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
