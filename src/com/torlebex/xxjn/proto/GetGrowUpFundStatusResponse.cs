/*
 * Protobuf-net response with an optional int at tag 1 and a repeated RoleBuy list at tag 2.
 * cost_rmb reads as 0 when unset, with _cost_rmb left null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetGrowUpFundStatusResponse")]
  public class GetGrowUpFundStatusResponse : IExtensible
  {
    public int? _cost_rmb;
    [ProtoMember(1, IsRequired = false, Name=@"cost_rmb", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cost_rmb
    {
      get { return _cost_rmb ?? default(int); }
      set { _cost_rmb = value; }
    }
    /// <summary>
    /// Getter-only and readonly, so the list is never null. Deserializing appends entries, and an
    /// empty list writes no bytes.
    /// </summary>
    private readonly List<RoleBuy> _role_buy = new List<RoleBuy>();
    [ProtoMember(2, Name=@"role_buy", DataFormat = DataFormat.Default)]
    public List<RoleBuy> role_buy
    {
      get { return _role_buy; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
