/*
 * Protobuf-net response with one optional int, is_get_reward, at tag 1. Reading the property when
 * the field is absent yields 0, and undeclared fields go to the extension slot.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetFacebookGiftResponse")]
  public class GetFacebookGiftResponse : IExtensible
  {
    public int? _is_get_reward;
    [ProtoMember(1, IsRequired = false, Name=@"is_get_reward", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int is_get_reward
    {
      get { return _is_get_reward ?? default(int); }
      set { _is_get_reward = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
