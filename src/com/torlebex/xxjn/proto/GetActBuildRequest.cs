/*
 * A protobuf request carrying one optional act_id integer as field 1.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetActBuildRequest")]
  public class GetActBuildRequest : IExtensible
  {
    public int? _act_id;
    [ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int act_id
    {
      // An unset act_id reads as 0, and an act_id of 0 is not written, so the receiver sees both
      // cases as a missing field.
      get { return _act_id ?? default(int); }
      set { _act_id = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
