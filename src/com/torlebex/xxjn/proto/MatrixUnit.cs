/*
 * Describes one placed unit through six optional integer fields: soulId, pos, strength, level,
 * quality and refactor_num, numbered 1 to 6. Each reads as 0 when unset, and each value of 0 is
 * left off the wire, so a fully zero unit encodes to no bytes at all.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"MatrixUnit")]
  public class MatrixUnit : IExtensible
  {
    /// <summary>
    /// Null means unset; `soulId` then reads 0, the same as an explicit 0.
    /// </summary>
    public int? _soulId;
    [ProtoMember(1, IsRequired = false, Name=@"soulId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int soulId
    {
      get { return _soulId ?? default(int); }
      set { _soulId = value; }
    }
    /// <summary>
    /// Example: pos 2 encodes as tag byte 0x10 followed by 0x02.
    /// </summary>
    public int? _pos;
    [ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos
    {
      get { return _pos ?? default(int); }
      set { _pos = value; }
    }
    public int? _strength;
    [ProtoMember(3, IsRequired = false, Name=@"strength", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int strength
    {
      get { return _strength ?? default(int); }
      set { _strength = value; }
    }
    public int? _level;
    [ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    public int? _quality;
    [ProtoMember(5, IsRequired = false, Name=@"quality", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int quality
    {
      get { return _quality ?? default(int); }
      set { _quality = value; }
    }
    /// <summary>
    /// Field 6 has tag byte 0x30; values up to 127 take one varint byte.
    /// </summary>
    public int? _refactor_num;
    [ProtoMember(6, IsRequired = false, Name=@"refactor_num", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int refactor_num
    {
      get { return _refactor_num ?? default(int); }
      set { _refactor_num = value; }
    }
    /// <summary>
    /// Holds fields this class does not declare, created only when createIfMissing is true, so
    /// unknown data read from the wire is written back out with the message.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
