/*
 * Empty request message, sent with no fields of its own; unknown fields survive through the
 * extension object.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="GetFuLiActStateRequest")]
  public class GetFuLiActStateRequest : IExtensible
  {
    public GetFuLiActStateRequest() {}
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
