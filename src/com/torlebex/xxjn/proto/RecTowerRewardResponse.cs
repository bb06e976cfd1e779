/*
 * Replies with one nested CommonReward message.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"RecTowerRewardResponse")]
  public class RecTowerRewardResponse : IExtensible
  {
    /// <summary>
    /// Stays null when field 1 is absent, so readers must null-check it.
    /// </summary>
    private CommonReward _reward = null;
    [ProtoMember(1, IsRequired = false, Name=@"reward", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonReward reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
