/*
 * Protobuf-net response holding a single repeated CheerFriendInfoUnit list at tag 1. The list is
 * created with the object, is never null, and deserialization appends each received entry to it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetCheerListResponse")]
  public class GetCheerListResponse : IExtensible
  {
    private readonly List<CheerFriendInfoUnit> _unit = new List<CheerFriendInfoUnit>();
    [ProtoMember(1, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<CheerFriendInfoUnit> unit
    {
      get { return _unit; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
