/*
 * One world-boss leaderboard row: damage, rank number, name, a killer flag stored as int, and a
 * kill count, each optional on the wire. Every getter turns a missing value into 0 or an empty
 * string, so callers cannot tell "not sent" from zero. Only the nullable public fields keep that
 * difference. Because those same values are the declared defaults, protobuf-net also skips writing
 * them.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"WbRankUnit")]
  public class WbRankUnit : IExtensible
  {
    public int? _damage;
    /// <summary>
    /// TwosComplement writes a plain varint: a small non-negative value takes 1 to 5 bytes, a
    /// negative one takes 10.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"damage", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int damage
    {
      get { return _damage ?? default(int); }
      set { _damage = value; }
    }
    public int? _rankNo;
    [ProtoMember(2, IsRequired = false, Name=@"rankNo", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankNo
    {
      get { return _rankNo ?? default(int); }
      set { _rankNo = value; }
    }
    public string _name;
    [ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      // Assigning null clears the field, so nothing is written for it and it reads back as "".
      get { return _name ?? ""; }
      set { _name = value; }
    }
    public int? _isKiller;
    [ProtoMember(4, IsRequired = false, Name=@"isKiller", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isKiller
    {
      get { return _isKiller ?? default(int); }
      set { _isKiller = value; }
    }
    public int? _killNum;
    [ProtoMember(5, IsRequired = false, Name=@"killNum", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int killNum
    {
      get { return _killNum ?? default(int); }
      set { _killNum = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
