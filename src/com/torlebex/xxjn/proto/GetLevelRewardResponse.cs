/*
 * Reply message holding a repeated RoleBuy list at tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="GetLevelRewardResponse")]
  public class GetLevelRewardResponse : IExtensible
  {
    public GetLevelRewardResponse() {}
    
    /// <summary>
    /// The list is readonly and created up front, so role_buy is never null and deserialization
    /// adds items into this same list; with no items it is empty.
    /// </summary>
    private readonly List<RoleBuy> _role_buy = new List<RoleBuy>();
    [ProtoMember(1, Name="role_buy", DataFormat = DataFormat.Default)]
    public List<RoleBuy> role_buy
    {
      get { return this._role_buy; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
