/*
 * Protobuf-net request carrying one optional ChatType at tag 1, written as a varint. When unset,
 * the type property reads CHAT_WORLD, and only the public _type field shows that nothing was set.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetChatCacheRequest")]
  public class GetChatCacheRequest : IExtensible
  {
    public ChatType? _type;
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ChatType.CHAT_WORLD)]
    public ChatType type
    {
      get { return _type ?? ChatType.CHAT_WORLD; }
      set { _type = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
