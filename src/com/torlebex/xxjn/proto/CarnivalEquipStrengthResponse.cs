/*
 * Protobuf-net message with an int has_reward at field 1 and a repeated list of EquipStrength
 * entries at field 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CarnivalEquipStrengthResponse")]
  public class CarnivalEquipStrengthResponse : IExtensible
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
    /// Never null, since it is readonly and created with the object; received entries are appended
    /// in wire order, and an empty list adds no bytes to the output.
    /// </summary>
    private readonly List<EquipStrength> _equip_strength = new List<EquipStrength>();
    [ProtoMember(2, Name=@"equip_strength", DataFormat = DataFormat.Default)]
    public List<EquipStrength> equip_strength
    {
      get { return _equip_strength; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
