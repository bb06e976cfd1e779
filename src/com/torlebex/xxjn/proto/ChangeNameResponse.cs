/*
 * Reply holding a RoleResult in field 1; when unset or absent, result reads ROLE_SUCCESS, which is
 * also the declared DefaultValue.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ChangeNameResponse")]
  public class ChangeNameResponse : IExtensible
  {
    /// <summary>
    /// Test for null here to catch a reply that lacks a result, which result would otherwise report
    /// as success.
    /// </summary>
    public RoleResult? _result;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(RoleResult.ROLE_SUCCESS)]
    public RoleResult result
    {
      get { return _result ?? RoleResult.ROLE_SUCCESS; }
      set { _result = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
