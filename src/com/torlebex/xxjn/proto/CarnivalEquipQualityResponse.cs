/*
 * Protobuf-net message with an int has_reward at field 1 and a repeated list of EquipQuality
 * entries at field 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CarnivalEquipQualityResponse")]
  public class CarnivalEquipQualityResponse : IExtensible
  {
    public int? _has_reward;
    [ProtoMember(1, IsRequired = false, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int has_reward
    {
      get { return _has_reward ?? default(int); }
      set { _has_reward = value; }
    }
    /// <summary>
    /// Get-only and built with the object, so it is never null; callers add to it rather than
    /// replace it, and received elements are appended in wire order.
    /// </summary>
    private readonly List<EquipQuality> _equip_quality = new List<EquipQuality>();
    [ProtoMember(2, Name=@"equip_quality", DataFormat = DataFormat.Default)]
    public List<EquipQuality> equip_quality
    {
      get { return _equip_quality; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
