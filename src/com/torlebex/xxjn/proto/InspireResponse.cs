/*
 * Replies with a WorldbossResult code and a morale value, both optional varints that read as their
 * defaults when missing.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"InspireResponse")]
  public class InspireResponse : IExtensible
  {
    /// <summary>
    /// An absent field 1 reads as WORLDBOSS_SUCCESS, so an empty reply counts as a success.
    /// </summary>
    public WorldbossResult? _result;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(WorldbossResult.WORLDBOSS_SUCCESS)]
    public WorldbossResult result
    {
      get { return _result ?? WorldbossResult.WORLDBOSS_SUCCESS; }
      set { _result = value; }
    }
    /// <summary>
    /// A negative morale written as a TwosComplement varint takes ten bytes; unset reads as 0.
    /// </summary>
    public int? _morale;
    [ProtoMember(2, IsRequired = false, Name=@"morale", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int morale
    {
      get { return _morale ?? default(int); }
      set { _morale = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
