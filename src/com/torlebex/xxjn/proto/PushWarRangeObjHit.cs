/*
 * Reports one hit through three 64-bit ids (soul_pid, obj_pid, target_soul_id), a float damage
 * value and an int critical value, each optional and each reading as 0 when absent.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"PushWarRangeObjHit")]
  public class PushWarRangeObjHit : IExtensible
  {
    /// <summary>
    /// Unset reads as 0L; `_soul_pid.HasValue` separates unset from an explicit 0.
    /// </summary>
    public long? _soul_pid;
    [ProtoMember(1, IsRequired = false, Name=@"soul_pid", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long soul_pid
    {
      get { return _soul_pid ?? default(long); }
      set { _soul_pid = value; }
    }
    public long? _obj_pid;
    [ProtoMember(2, IsRequired = false, Name=@"obj_pid", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long obj_pid
    {
      get { return _obj_pid ?? default(long); }
      set { _obj_pid = value; }
    }
    /// <summary>
    /// Despite the `_id` ending, this is declared as a long like the two pid fields, and it encodes
    /// as a 64-bit varint under tag 0x18.
    /// </summary>
    public long? _target_soul_id;
    [ProtoMember(3, IsRequired = false, Name=@"target_soul_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long target_soul_id
    {
      get { return _target_soul_id ?? default(long); }
      set { _target_soul_id = value; }
    }
    /// <summary>
    /// Written as four fixed bytes under tag 0x25; fractional damage such as 12.5 is kept exactly.
    /// </summary>
    public float? _dmg;
    [ProtoMember(4, IsRequired = false, Name=@"dmg", DataFormat = DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float dmg
    {
      get { return _dmg ?? default(float); }
      set { _dmg = value; }
    }
    /// <summary>
    /// A plain int under tag 0x28; 0 is not written.
    /// </summary>
    public int? _critical;
    [ProtoMember(5, IsRequired = false, Name=@"critical", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int critical
    {
      get { return _critical ?? default(int); }
      set { _critical = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
