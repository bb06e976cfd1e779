/*
 * Replies with a repeated list of RoleBuy entries under field 1; an empty list writes no bytes for
 * that field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetVIPRechargeGiftStatusResponse")]
  public class GetVIPRechargeGiftStatusResponse : IExtensible
  {
    /// <summary>
    /// Read-only, so decoding appends to this one list instead of replacing it.
    /// </summary>
    private readonly List<RoleBuy> _role_buy = new List<RoleBuy>();
    [ProtoMember(1, Name=@"role_buy", DataFormat = DataFormat.Default)]
    public List<RoleBuy> role_buy
    {
      get { return _role_buy; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
