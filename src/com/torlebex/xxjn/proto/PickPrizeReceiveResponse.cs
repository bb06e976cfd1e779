/*
 * protobuf-net message with optional integers killPoint (tag 1) and prizeId (tag 2), stored in
 * nullable backing fields.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"PickPrizeReceiveResponse")]
  public class PickPrizeReceiveResponse : IExtensible
  {
    public int? _killPoint;
    [ProtoMember(1, IsRequired = false, Name=@"killPoint", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int killPoint
    {
      // An absent killPoint or prizeId reads as 0 through its property; only the null backing
      // field marks it as unsent.
      get { return _killPoint ?? default(int); }
      set { _killPoint = value; }
    }
    public int? _prizeId;
    [ProtoMember(2, IsRequired = false, Name=@"prizeId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int prizeId
    {
      get { return _prizeId ?? default(int); }
      set { _prizeId = value; }
    }
    private IExtension extensionObject;
    

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
