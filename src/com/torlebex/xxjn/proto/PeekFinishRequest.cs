/*
 * protobuf-net message with no fields; it carries only an extension object that keeps unknown wire
 * fields.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"PeekFinishRequest")]
  public class PeekFinishRequest : IExtensible
  {
    private IExtension extensionObject;
    

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
