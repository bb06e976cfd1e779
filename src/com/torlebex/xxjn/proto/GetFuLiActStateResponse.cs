/*
 * Reply message with two optional int fields, level_reward at tag 1 and seven_reward at tag 2.
 * Each nullable backing field is null until it is set or read from the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="GetFuLiActStateResponse")]
  public class GetFuLiActStateResponse : IExtensible
  {
    public GetFuLiActStateResponse() {}
    
    public int? _level_reward;
    [ProtoMember(1, IsRequired = false, Name="level_reward", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level_reward
    {
      get { return this._level_reward ?? default(int); }
      set { this._level_reward = value; }
    }
    /// <summary>
    /// A null _seven_reward reads as 0 through seven_reward, so absence and 0 cannot be told apart
    /// through the property.
    /// </summary>
    public int? _seven_reward;
    [ProtoMember(2, IsRequired = false, Name="seven_reward", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int seven_reward
    {
      get { return this._seven_reward ?? default(int); }
      set { this._seven_reward = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
