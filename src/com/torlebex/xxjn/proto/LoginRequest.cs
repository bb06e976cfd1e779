using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"LoginRequest")]
  public class LoginRequest : IExtensible
  {
    private string _token = "";
    /// <summary>
    /// The platform login's token (RoleModel.token): from the account server, or "0,<device>,0" for a guest.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"token", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string token
    {
      get { return _token; }
      set { _token = value; }
    }
    private string _uname = "";
    /// <summary>
    /// The name typed on the server list in debug-server mode (RoleModel.unameDebugServer).
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"uname", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uname
    {
      get { return _uname; }
      set { _uname = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
