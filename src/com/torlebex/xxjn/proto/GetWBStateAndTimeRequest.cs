/*
 * Empty protobuf-net message whose only state is the extension object, which holds any unknown
 * fields read off the wire.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetWBStateAndTimeRequest")]
  public class GetWBStateAndTimeRequest : IExtensible
  {
    private IExtension extensionObject;
    

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
