/*
 * Empty request message with no fields; its serialized form holds only any unknown fields in the
 * extension store.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="GetLevelRewardRequest")]
  public class GetLevelRewardRequest : IExtensible
  {
    public GetLevelRewardRequest() {}
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
