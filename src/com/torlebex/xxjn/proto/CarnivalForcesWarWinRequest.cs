/*
 * Empty request message: it has no declared fields, so protobuf-net only writes back unknown
 * fields the extension store may hold.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="CarnivalForcesWarWinRequest")]
  public class CarnivalForcesWarWinRequest : IExtensible
  {
    public CarnivalForcesWarWinRequest() {}
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
