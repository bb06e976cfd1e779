/*
 * Replies with a WorldbossResult code, a state, a kill point count and a repeated list of
 * SoulDamageUnit entries.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"PeekResponse")]
  public class PeekResponse : IExtensible
  {
    /// <summary>
    /// A missing field 1 reads as WORLDBOSS_SUCCESS, so a reply without it counts as a success.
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
    /// Unset reads as 0, the same as an explicit 0.
    /// </summary>
    public int? _state;
    [ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int state
    {
      get { return _state ?? default(int); }
      set { _state = value; }
    }
    public int? _killPoint;
    [ProtoMember(3, IsRequired = false, Name=@"killPoint", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int killPoint
    {
      get { return _killPoint ?? default(int); }
      set { _killPoint = value; }
    }
    /// <summary>
    /// Read-only, so decoding appends each SoulDamageUnit to this one instance; an empty list
    /// writes nothing.
    /// </summary>
    private readonly List<SoulDamageUnit> _soulDamageUnit = new List<SoulDamageUnit>();
    [ProtoMember(4, Name=@"soulDamageUnit", DataFormat = DataFormat.Default)]
    public List<SoulDamageUnit> soulDamageUnit
    {
      get { return _soulDamageUnit; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
