/*
 * Request carrying one string, nickname, in field 1; reading nickname never returns null and gives
 * an empty string instead.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ChangeNameRequest")]
  public class ChangeNameRequest : IExtensible
  {
    /// <summary>
    /// Public, so a missing nickname (null) can be told from an empty one sent explicitly.
    /// </summary>
    public string _nickname;
    [ProtoMember(1, IsRequired = false, Name=@"nickname", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nickname
    {
      get { return _nickname ?? ""; }
      set { _nickname = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
