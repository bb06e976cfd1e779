/*
 * protobuf-net message with an optional result (tag 1) and revive cooldown (tag 2), each kept in a
 * nullable backing field, so an unsent field reads as its default.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"AccelerationReviveCdResponse")]
  public class AccelerationReviveCdResponse : IExtensible
  {
    public WorldbossResult? _result;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(WorldbossResult.WORLDBOSS_SUCCESS)]
    public WorldbossResult result
    {
      // An absent result reads as WORLDBOSS_SUCCESS, so a missing field looks the same as success.
      get { return _result ?? WorldbossResult.WORLDBOSS_SUCCESS; }
      set { _result = value; }
    }
    public int? _reviveCd;
    [ProtoMember(2, IsRequired = false, Name=@"reviveCd", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reviveCd
    {
      // An absent reviveCd reads as 0.
      get { return _reviveCd ?? default(int); }
      set { _reviveCd = value; }
    }
    private IExtension extensionObject;
    

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
