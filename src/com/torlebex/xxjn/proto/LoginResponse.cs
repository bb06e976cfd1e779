/*
 * Replies with one nested PlayerUnit that holds the player id and role list.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"LoginResponse")]
  public class LoginResponse : IExtensible
  {
    /// <summary>
    /// Stays null when the reply has no player field, so readers must check it before use.
    /// </summary>
    private PlayerUnit _player = null;
    [ProtoMember(1, IsRequired = false, Name=@"player", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerUnit player
    {
      get { return _player; }
      set { _player = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
