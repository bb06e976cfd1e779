/*
 * protobuf-net message with one optional result field, tag 1, kept in a nullable backing field.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ClearReviveCdResponse")]
  public class ClearReviveCdResponse : IExtensible
  {
    public WorldbossResult? _result;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(WorldbossResult.WORLDBOSS_SUCCESS)]
    public WorldbossResult result
    {
      // When result was never set or sent, the getter reports WORLDBOSS_SUCCESS instead of a
      // distinct unset value.
      get { return _result ?? WorldbossResult.WORLDBOSS_SUCCESS; }
      set { _result = value; }
    }
    private IExtension extensionObject;
    

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
