/*
 * A protobuf message holding one optional integer, shipId, as field 1. An unset or zero value is
 * left out when written and reads back as 0.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CreateShipRequest")]
  public class CreateShipRequest : IExtensible
  {
    public int? _shipId;
    [ProtoMember(1, IsRequired = false, Name=@"shipId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shipId
    {
      // An unset value reads as 0, so check _shipId for null to learn whether a value was ever
      // assigned or decoded.
      get { return _shipId ?? default(int); }
      set { _shipId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
