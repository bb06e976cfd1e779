/*
 * Empty request message for protobuf-net: it carries no fields, so its payload is only whatever
 * unknown fields the extension store kept.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="CarnivalExpeditionRequest")]
  public class CarnivalExpeditionRequest : IExtensible
  {
    public CarnivalExpeditionRequest() {}
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
