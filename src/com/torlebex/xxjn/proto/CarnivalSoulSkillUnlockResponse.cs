/*
 * Reply combining an integer has_reward in field 1 with repeated SoulSkillUnlock entries in field
 * 2. Each entry goes on the wire as its own length-delimited message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CarnivalSoulSkillUnlockResponse")]
  public class CarnivalSoulSkillUnlockResponse : IExtensible
  {
    /// <summary>
    /// Stays null unless assigned or decoded, in which case has_reward reads 0.
    /// </summary>
    public int? _has_reward;
    [ProtoMember(1, IsRequired = false, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int has_reward
    {
      get { return _has_reward ?? default(int); }
      set { _has_reward = value; }
    }
    /// <summary>
    /// Readonly list that is never null; since there is no setter, callers change it in place.
    /// </summary>
    private readonly List<SoulSkillUnlock> _soul_skill_unlock = new List<SoulSkillUnlock>();
    [ProtoMember(2, Name=@"soul_skill_unlock", DataFormat = DataFormat.Default)]
    public List<SoulSkillUnlock> soul_skill_unlock
    {
      get { return _soul_skill_unlock; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
