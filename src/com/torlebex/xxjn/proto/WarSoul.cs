/*
 * Protobuf-net message of six optional fields numbered 1 to 6: four ints, one string and one
 * float. Unset numbers read as 0 and an unset name reads as "". Each public backing field stays
 * null to show absence.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"WarSoul")]
  public class WarSoul : IExtensible
  {
    public int? _pid;
    [ProtoMember(1, IsRequired = false, Name=@"pid", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pid
    {
      get { return _pid ?? default(int); }
      set { _pid = value; }
    }
    public int? _sid;
    [ProtoMember(2, IsRequired = false, Name=@"sid", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sid
    {
      get { return _sid ?? default(int); }
      set { _sid = value; }
    }
    public int? _role_id;
    [ProtoMember(3, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id ?? default(int); }
      set { _role_id = value; }
    }
    /// <summary>
    /// role_name never reads as null: assigning null keeps _role_name null, and the getter returns
    /// "".
    /// </summary>
    public string _role_name;
    [ProtoMember(4, IsRequired = false, Name=@"role_name", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string role_name
    {
      get { return _role_name ?? ""; }
      set { _role_name = value; }
    }
    public int? _battle_power;
    [ProtoMember(5, IsRequired = false, Name=@"battle_power", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battle_power
    {
      get { return _battle_power ?? default(int); }
      set { _battle_power = value; }
    }
    /// <summary>
    /// hp is written as a 32-bit fixed-size float, always four bytes after the tag whatever its
    /// value, and reads as 0 when unset. Float precision applies, so 0.1 is stored only
    /// approximately.
    /// </summary>
    public float? _hp;
    [ProtoMember(6, IsRequired = false, Name=@"hp", DataFormat = DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float hp
    {
      get { return _hp ?? default(float); }
      set { _hp = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
