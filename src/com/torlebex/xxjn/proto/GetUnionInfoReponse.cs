/*
 * Protobuf-net response with twelve optional members at tags 1 to 12: six ints and six strings in
 * interleaved order. Every member has a public backing field, nullable for the ints, and a
 * property that reads an absent value as 0 or an empty string. Only the backing field reveals
 * whether the sender included a member.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetUnionInfoReponse")]
  public class GetUnionInfoReponse : IExtensible
  {
    /// <summary>
    /// Ints here are TwosComplement varints, so 5 takes one byte and 200 takes two.
    /// </summary>
    public int? _emblem_id;
    [ProtoMember(1, IsRequired = false, Name=@"emblem_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int emblem_id
    {
      get { return _emblem_id ?? default(int); }
      set { _emblem_id = value; }
    }
    public int? _level;
    [ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    /// <summary>
    /// An absent name and an empty name both read as "", and _name is null only in the first case.
    /// </summary>
    public string _name;
    [ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    public int? _mem_job;
    [ProtoMember(4, IsRequired = false, Name=@"mem_job", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mem_job
    {
      get { return _mem_job ?? default(int); }
      set { _mem_job = value; }
    }
    public int? _member_num;
    [ProtoMember(5, IsRequired = false, Name=@"member_num", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int member_num
    {
      get { return _member_num ?? default(int); }
      set { _member_num = value; }
    }
    /// <summary>
    /// member_maxNum is a string, unlike member_num at tag 5, so it reads as "" rather than 0 when
    /// unset. Any numeric comparison with member_num has to convert it first.
    /// </summary>
    public string _member_maxNum;
    [ProtoMember(6, IsRequired = false, Name=@"member_maxNum", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string member_maxNum
    {
      get { return _member_maxNum ?? ""; }
      set { _member_maxNum = value; }
    }
    /// <summary>
    /// mem_donate and battle_power at tags 7 and 8 are strings, while donate at tag 11 is an int.
    /// Each falls back to the default of its own type.
    /// </summary>
    public string _mem_donate;
    [ProtoMember(7, IsRequired = false, Name=@"mem_donate", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string mem_donate
    {
      get { return _mem_donate ?? ""; }
      set { _mem_donate = value; }
    }
    public string _battle_power;
    [ProtoMember(8, IsRequired = false, Name=@"battle_power", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string battle_power
    {
      get { return _battle_power ?? ""; }
      set { _battle_power = value; }
    }
    /// <summary>
    /// The id travels as a string at tag 9. An unset id cannot be told from a real empty one
    /// without checking _id.
    /// </summary>
    public string _id;
    [ProtoMember(9, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id ?? ""; }
      set { _id = value; }
    }
    public string _notice;
    [ProtoMember(10, IsRequired = false, Name=@"notice", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string notice
    {
      get { return _notice ?? ""; }
      set { _notice = value; }
    }
    public int? _donate;
    [ProtoMember(11, IsRequired = false, Name=@"donate", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int donate
    {
      get { return _donate ?? default(int); }
      set { _donate = value; }
    }
    /// <summary>
    /// Tag 12 is the last declared tag. Setting limit_level to 0 still sets _limit_level, unlike
    /// leaving it untouched.
    /// </summary>
    public int? _limit_level;
    [ProtoMember(12, IsRequired = false, Name=@"limit_level", DataFormat = DataFormat.TwosComplement)]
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
