/*
 * A protobuf response pairing an act_id with a repeated list of ActBuildUnit messages.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetActBuildResponse")]
  public class GetActBuildResponse : IExtensible
  {
    public int? _act_id;
    [ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int act_id
    {
      get { return _act_id ?? default(int); }
      set { _act_id = value; }
    }
    /// <summary>
    /// The list is created with the object and exposed without a setter, so deserialization adds
    /// decoded units into it. It never becomes null, and an empty list writes nothing. Merging into
    /// an existing instance appends units rather than replacing them.
    /// </summary>
    private readonly List<ActBuildUnit> _unit = new List<ActBuildUnit>();
    [ProtoMember(2, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<ActBuildUnit> unit
    {
      get { return _unit; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
