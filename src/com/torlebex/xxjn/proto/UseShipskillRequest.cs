/*
 * Request message with an optional 64-bit rsId (field 1) and a repeated list of 64-bit skillId
 * values (field 2).
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"UseShipskillRequest")]
  public class UseShipskillRequest : IExtensible
  {
    public long? _rsId;
    [ProtoMember(1, IsRequired = false, Name=@"rsId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long rsId
    {
      get { return _rsId ?? default(long); }
      set { _rsId = value; }
    }
    /// <summary>
    /// The list has no setter and starts empty. Callers add ids, protobuf-net appends decoded ids
    /// to it, and duplicate ids stay as separate entries.
    /// </summary>
    private readonly List<long> _skillId = new List<long>();
    [ProtoMember(2, Name=@"skillId", DataFormat = DataFormat.TwosComplement)]
    public List<long> skillId
    {
      get { return _skillId; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
