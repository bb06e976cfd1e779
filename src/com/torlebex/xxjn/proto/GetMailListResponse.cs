/*
 * Protobuf-net response holding one repeated Mail list at tag 1. The list exists from
 * construction, so an empty reply yields an empty list rather than null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetMailListResponse")]
  public class GetMailListResponse : IExtensible
  {
    private readonly List<Mail> _unit = new List<Mail>();
    [ProtoMember(1, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<Mail> unit
    {
      get { return _unit; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
