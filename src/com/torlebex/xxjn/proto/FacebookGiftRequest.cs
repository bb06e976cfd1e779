/*
 * Request message with no declared fields; any payload it carries is limited to unknown fields
 * kept by the extension store.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="FacebookGiftRequest")]
  public class FacebookGiftRequest : IExtensible
  {
    public FacebookGiftRequest() {}
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
