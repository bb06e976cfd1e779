/*
 * protobuf-net message holding a single optional result, tag 1, in a nullable backing field.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ExitResponse")]
  public class ExitResponse : IExtensible
  {
    public WorldbossResult? _result;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(WorldbossResult.WORLDBOSS_SUCCESS)]
    public WorldbossResult result
    {
      // An unsent result reads as WORLDBOSS_SUCCESS; only a null _result shows that it was absent.
      get { return _result ?? WorldbossResult.WORLDBOSS_SUCCESS; }
      set { _result = value; }
    }
    private IExtension extensionObject;
    

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
