/*
 * Reply message with one optional int reward_id at tag 1, held in a nullable public backing field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="ReceiveLoginRewardResponse")]
  public class ReceiveLoginRewardResponse : IExtensible
  {
    public ReceiveLoginRewardResponse() {}
    
    public int? _reward_id;
    [ProtoMember(1, IsRequired = false, Name="reward_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int reward_id
    {
      // A null backing field reads as 0; setting reward_id to 0 still makes _reward_id non-null.
      get { return this._reward_id ?? default(int); }
      set { this._reward_id = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
