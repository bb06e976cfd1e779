/*
 * Reply message with optional int fields score (tag 1) and has_reward (tag 2). Nullable public
 * backing fields record whether each was present, and the properties fold absence into 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="CarnivalFinalResponse")]
  public class CarnivalFinalResponse : IExtensible
  {
    public CarnivalFinalResponse() {}
    
    public int? _score;
    [ProtoMember(1, IsRequired = false, Name="score", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int score
    {
      get { return this._score ?? default(int); }
      set { this._score = value; }
    }
    /// <summary>
    /// If _has_reward is null, has_reward reads 0, the same as a received 0; check the backing
    /// field to tell them apart.
    /// </summary>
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
