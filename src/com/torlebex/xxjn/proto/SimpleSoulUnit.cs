/*
 * Summarises one soul entry as a protobuf-net message with seven optional fields numbered 1 to 7:
 * four ints, one long and two strings. Every value sits in a public backing field that is null
 * until set or decoded, and each property turns that null into 0 or "". The field numbers, not the
 * property names, identify each value on the wire, so they must match the peer that encodes or
 * decodes the message.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"SimpleSoulUnit")]
  public class SimpleSoulUnit : IExtensible
  {
    public int? _strength;
    [ProtoMember(1, IsRequired = false, Name=@"strength", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int strength
    {
      get { return _strength ?? default(int); }
      set { _strength = value; }
    }
    public int? _soulId;
    [ProtoMember(2, IsRequired = false, Name=@"soulId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int soulId
    {
      get { return _soulId ?? default(int); }
      set { _soulId = value; }
    }
    /// <summary>
    /// level is a string here rather than a number, so it arrives as text and any arithmetic on it
    /// needs parsing by the caller. Unset reads as "".
    /// </summary>
    public string _level;
    [ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string level
    {
      get { return _level ?? ""; }
      set { _level = value; }
    }
    public int? _quality;
    [ProtoMember(4, IsRequired = false, Name=@"quality", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int quality
    {
      get { return _quality ?? default(int); }
      set { _quality = value; }
    }
    public string _battlePower;
    [ProtoMember(5, IsRequired = false, Name=@"battlePower", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string battlePower
    {
      get { return _battlePower ?? ""; }
      set { _battlePower = value; }
    }
    public int? _refactor_num;
    [ProtoMember(6, IsRequired = false, Name=@"refactor_num", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int refactor_num
    {
      get { return _refactor_num ?? default(int); }
      set { _refactor_num = value; }
    }
    /// <summary>
    /// soulDbId is a long, so ids beyond the int range fit. Unset reads as 0, and only a null
    /// _soulDbId shows it was absent.
    /// </summary>
    public long? _soulDbId;
    [ProtoMember(7, IsRequired = false, Name=@"soulDbId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long soulDbId
    {
      get { return _soulDbId ?? default(long); }
      set { _soulDbId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
