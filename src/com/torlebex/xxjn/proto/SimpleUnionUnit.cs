/*
 * Describes one union entry as a protobuf-net message with ten optional fields numbered 1 to 10:
 * six ints, two longs and two strings. Each is kept in a public backing field that is null until
 * set or decoded, and its property returns 0 or "" in that case. The class enforces no relation
 * between member_num and member_maxNum or between level and limit_level.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"SimpleUnionUnit")]
  public class SimpleUnionUnit : IExtensible
  {
    /// <summary>
    /// member_num and member_maxNum are independent fields, and both read as 0 when absent. A ratio
    /// of the two can therefore meet 0 over 0 and must guard against a zero maximum.
    /// </summary>
    public int? _member_num;
    [ProtoMember(1, IsRequired = false, Name=@"member_num", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int member_num
    {
      get { return _member_num ?? default(int); }
      set { _member_num = value; }
    }
    public int? _member_maxNum;
    [ProtoMember(2, IsRequired = false, Name=@"member_maxNum", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int member_maxNum
    {
      get { return _member_maxNum ?? default(int); }
      set { _member_maxNum = value; }
    }
    /// <summary>
    /// id and message_id are 64-bit. A 0 from either property may mean the field was never sent,
    /// which only a null _id or _message_id confirms.
    /// </summary>
    public long? _id;
    [ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long id
    {
      get { return _id ?? default(long); }
      set { _id = value; }
    }
    public long? _message_id;
    [ProtoMember(4, IsRequired = false, Name=@"message_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long message_id
    {
      get { return _message_id ?? default(long); }
      set { _message_id = value; }
    }
    public string _name;
    [ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    public int? _level;
    [ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    public int? _battle_power;
    [ProtoMember(7, IsRequired = false, Name=@"battle_power", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battle_power
    {
      get { return _battle_power ?? default(int); }
      set { _battle_power = value; }
    }
    public string _owner_name;
    [ProtoMember(8, IsRequired = false, Name=@"owner_name", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string owner_name
    {
      get { return _owner_name ?? ""; }
      set { _owner_name = value; }
    }
    /// <summary>
    /// state is a bare int with no enum attached here, so its meaning is fixed only by the code
    /// that reads it. Unset reads as 0.
    /// </summary>
    public int? _state;
    [ProtoMember(9, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int state
    {
      get { return _state ?? default(int); }
      set { _state = value; }
    }
    public int? _limit_level;
    [ProtoMember(10, IsRequired = false, Name=@"limit_level", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int limit_level
    {
      get { return _limit_level ?? default(int); }
      set { _limit_level = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
