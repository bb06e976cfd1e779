/*
 * Reply message with two optional 32-bit integer fields at tags 1 and 2. Each property wraps a
 * nullable public backing field that records whether the value was set, while readers of the
 * property see plain ints.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="CarnivalExpeditionResponse")]
  public class CarnivalExpeditionResponse : IExtensible
  {
    public CarnivalExpeditionResponse() {}
    
    /// <summary>
    /// Null here reads as 0 through num, so an absent field and an explicit 0 look alike.
    /// </summary>
    public int? _num;
    [ProtoMember(1, IsRequired = false, Name="num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int num
    {
      get { return this._num ?? default(int); }
      set { this._num = value; }
    }
    public int? _has_reward;
    [ProtoMember(2, IsRequired = false, Name="has_reward", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int has_reward
    {
      get { return this._has_reward ?? default(int); }
      set { this._has_reward = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
