/*
 * Reply with an integer has_reward as field 1 and a repeated SoulQuality list as field 2. A
 * payload carrying neither decodes to 0 and an empty list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CarnivalSoulQualityResponse")]
  public class CarnivalSoulQualityResponse : IExtensible
  {
    /// <summary>
    /// Null until set; has_reward maps null to 0.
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
    /// Never replaced. Decoding into an existing instance adds each SoulQuality item to this same
    /// list, so earlier items stay unless the list is cleared.
    /// </summary>
    private readonly List<SoulQuality> _soul_quality = new List<SoulQuality>();
    [ProtoMember(2, Name=@"soul_quality", DataFormat = DataFormat.Default)]
    public List<SoulQuality> soul_quality
    {
      get { return _soul_quality; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
