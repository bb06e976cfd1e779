/*
 * Protobuf-net response with a repeated RoleItem list, an optional int and a repeated RoleBuy list
 * at tags 1 to 3. The two lists are readonly, never null and filled in place by deserialization.
 * days reads as 0 when unset, and _days records whether it was sent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetLuckPackageStatusResponse")]
  public class GetLuckPackageStatusResponse : IExtensible
  {
    private readonly List<RoleItem> _role_item = new List<RoleItem>();
    [ProtoMember(1, Name=@"role_item", DataFormat = DataFormat.Default)]
    public List<RoleItem> role_item
    {
      get { return _role_item; }
    }
    public int? _days;
    [ProtoMember(2, IsRequired = false, Name=@"days", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int days
    {
      get { return _days ?? default(int); }
      set { _days = value; }
    }
    private readonly List<RoleBuy> _role_buy = new List<RoleBuy>();
    [ProtoMember(3, Name=@"role_buy", DataFormat = DataFormat.Default)]
    public List<RoleBuy> role_buy
    {
      get { return _role_buy; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
