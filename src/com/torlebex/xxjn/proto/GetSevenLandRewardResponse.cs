/*
 * Reply message combining a repeated RoleBuy list at tag 1 with an optional int land_days at tag
 * 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="GetSevenLandRewardResponse")]
  public class GetSevenLandRewardResponse : IExtensible
  {
    public GetSevenLandRewardResponse() {}
    
    /// <summary>
    /// The list is readonly, so it is never replaced or null; deserializing appends received items
    /// to it.
    /// </summary>
    private readonly List<RoleBuy> _role_buy = new List<RoleBuy>();
    [ProtoMember(1, Name="role_buy", DataFormat = DataFormat.Default)]
    public List<RoleBuy> role_buy
    {
      get { return this._role_buy; }
    }

    /// <summary>
    /// A null _land_days reads as 0 through land_days.
    /// </summary>
    public int? _land_days;
    [ProtoMember(2, IsRequired = false, Name="land_days", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int land_days
    {
      get { return this._land_days ?? default(int); }
      set { this._land_days = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
