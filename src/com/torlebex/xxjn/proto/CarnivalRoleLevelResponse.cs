/*
 * Reply with two optional integers, role_lv in field 1 and has_reward in field 2; each getter
 * returns 0 when its backing field is null.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CarnivalRoleLevelResponse")]
  public class CarnivalRoleLevelResponse : IExtensible
  {
    /// <summary>
    /// Exposed publicly so that a role_lv of 0 that was actually sent can be told from a missing
    /// one.
    /// </summary>
    public int? _role_lv;
    [ProtoMember(1, IsRequired = false, Name=@"role_lv", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_lv
    {
      get { return _role_lv ?? default(int); }
      set { _role_lv = value; }
    }
    /// <summary>
    /// Follows the same null-means-absent rule as _role_lv.
    /// </summary>
    public int? _has_reward;
    [ProtoMember(2, IsRequired = false, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int has_reward
    {
      get { return _has_reward ?? default(int); }
      set { _has_reward = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
