/*
 * Protobuf-net request carrying one optional int, reward_id, at tag 1. The property reads an unset
 * value as 0, and only _reward_id being null shows it was never set.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetFacebookGiftRequest")]
  public class GetFacebookGiftRequest : IExtensible
  {
    public int? _reward_id;
    [ProtoMember(1, IsRequired = false, Name=@"reward_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reward_id
    {
      get { return _reward_id ?? default(int); }
      set { _reward_id = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
