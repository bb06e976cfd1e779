/*
 * Protobuf-net reply pairing an integer has_reward in field 1 with a repeated list of MaterialNum
 * entries in field 2. When absent from the payload, has_reward reads 0 and the list is empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CarnivalGetStrengthMaterialResponse")]
  public class CarnivalGetStrengthMaterialResponse : IExtensible
  {
    /// <summary>
    /// Null until set or decoded; the has_reward getter maps null to 0, so 0 and an absent value
    /// read alike.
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
    /// Readonly and created up front, so the list is never null. Decoding appends to it, and
    /// callers fill it rather than assign a new one.
    /// </summary>
    private readonly List<MaterialNum> _material_num = new List<MaterialNum>();
    [ProtoMember(2, Name=@"material_num", DataFormat = DataFormat.Default)]
    public List<MaterialNum> material_num
    {
      get { return _material_num; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
