/*
 * Reply carrying integers num in field 1 and has_reward in field 2; both are optional and read as
 * 0 when unset.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CarnivalTowerWinResponse")]
  public class CarnivalTowerWinResponse : IExtensible
  {
    /// <summary>
    /// Stays null unless num is assigned or decoded.
    /// </summary>
    public int? _num;
    [ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num ?? default(int); }
      set { _num = value; }
    }
    /// <summary>
    /// Public like _num, so the absence of has_reward can be tested directly.
    /// </summary>
    public int? _has_reward;
    [ProtoMember(2, IsRequired = false, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int has_reward
    {
      get { return _has_reward ?? default(int); }
      set { _has_reward = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
