/*
 * A protobuf record describing one entry: a float rmb_cost, an id, gold and diamond amounts, and
 * four item slots numbered 1 to 4, each paired with an item count. Every member is optional. An
 * unset backing field reads as 0, and zero values are left off the wire, so an entry with only
 * item_1 and item_num_1 filled writes just those two fields. The slots are independent: nothing in
 * this class ties an item id to its count or checks that a count is positive.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"DailyTotalRechargeItem")]
  public class DailyTotalRechargeItem : IExtensible
  {
    /// <summary>
    /// rmb_cost is encoded as a 4-byte fixed float whatever its size. A value of 0 is still omitted
    /// because it matches the default.
    /// </summary>
    public float? _rmb_cost;
    [ProtoMember(1, IsRequired = false, Name=@"rmb_cost", DataFormat = DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float rmb_cost
    {
      get { return _rmb_cost ?? default(float); }
      set { _rmb_cost = value; }
    }
    /// <summary>
    /// id is a varint, so a small positive value such as 5 takes one byte after the tag, while any
    /// negative value takes ten.
    /// </summary>
    public int? _id;
    [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id ?? default(int); }
      set { _id = value; }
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
    /// Each item_N holds an identifier and item_num_N its quantity, in the field pairs 5/6, 7/8,
    /// 9/10 and 11/12. Peers match on these numbers, not on the property names, so the numbers must
    /// stay as they are.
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
    public int? _item_3;
    [ProtoMember(9, IsRequired = false, Name=@"item_3", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_3
    {
      get { return _item_3 ?? default(int); }
      set { _item_3 = value; }
    }
    public int? _item_num_3;
    [ProtoMember(10, IsRequired = false, Name=@"item_num_3", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_num_3
    {
      get { return _item_num_3 ?? default(int); }
      set { _item_num_3 = value; }
    }
    public int? _item_4;
    [ProtoMember(11, IsRequired = false, Name=@"item_4", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_4
    {
      get { return _item_4 ?? default(int); }
      set { _item_4 = value; }
    }
    public int? _item_num_4;
    [ProtoMember(12, IsRequired = false, Name=@"item_num_4", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_num_4
    {
      get { return _item_num_4 ?? default(int); }
      set { _item_num_4 = value; }
    }
    /// <summary>
    /// Holds fields from the wire that this class does not declare, such as a field 13 sent by
    /// another peer, so they survive a read followed by a write.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
