/*
 * Reply message carrying two optional ints, num at tag 1 and has_reward at tag 2. Each sits behind
 * a nullable backing field that is public and so can be cleared back to null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="CarnivalForcesWarWinResponse")]
  public class CarnivalForcesWarWinResponse : IExtensible
  {
    public CarnivalForcesWarWinResponse() {}
    
    /// <summary>
    /// A null _num reads as 0 through num; a negative value takes ten bytes as a TwosComplement
    /// varint.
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
