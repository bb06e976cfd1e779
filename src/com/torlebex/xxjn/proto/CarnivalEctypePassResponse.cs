/*
 * Protobuf-net message with a repeated EctypePass list at field 1 and an int has_reward at field
 * 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CarnivalEctypePassResponse")]
  public class CarnivalEctypePassResponse : IExtensible
  {
    /// <summary>
    /// Readonly and created with the object, so the list is never null; elements read from the wire
    /// are appended in order, and an empty list writes nothing.
    /// </summary>
    private readonly List<EctypePass> _ectype_pass_lst = new List<EctypePass>();
    [ProtoMember(1, Name=@"ectype_pass_lst", DataFormat = DataFormat.Default)]
    public List<EctypePass> ectype_pass_lst
    {
      get { return _ectype_pass_lst; }
    }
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
