/*
 * Wraps one optional Battle message at field 1 in a protobuf-net contract.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"AtkArenaResponse")]
  public class AtkArenaResponse : IExtensible
  {
    /// <summary>
    /// Null until set or read, and a response with no battle field leaves it null, so readers must
    /// check it before use.
    /// </summary>
    private Battle _battle = null;
    [ProtoMember(1, IsRequired = false, Name=@"battle", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Battle battle
    {
      get { return _battle; }
      set { _battle = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
