/*
 * Request message with a single optional int reward_id at tag 1, plus unknown-field storage.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="ReceiveLoginRewardRequest")]
  public class ReceiveLoginRewardRequest : IExtensible
  {
    public ReceiveLoginRewardRequest() {}
    
    public int? _reward_id;
    [ProtoMember(1, IsRequired = false, Name="reward_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int reward_id
    {
      // Returns 0 while _reward_id is null, so an unset reward_id cannot be told from 0 through
      // the property.
      get { return this._reward_id ?? default(int); }
      set { this._reward_id = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
