/*
 * Empty request message: it declares no fields, so only unknown fields in the extension store
 * would be written.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="GetSevenLandRewardRequest")]
  public class GetSevenLandRewardRequest : IExtensible
  {
    public GetSevenLandRewardRequest() {}
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
