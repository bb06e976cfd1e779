/*
 * Request message with no fields; only unknown fields held by the extension store can travel with
 * it.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="CarnivalFinalRequest")]
  public class CarnivalFinalRequest : IExtensible
  {
    public CarnivalFinalRequest() {}
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
