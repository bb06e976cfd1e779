/*
 * Reply message holding a single optional ActivityResult at tag 1, encoded as a varint of the
 * enum's numeric value.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="CarnivalExpeditionRewardResponse")]
  public class CarnivalExpeditionRewardResponse : IExtensible
  {
    public CarnivalExpeditionRewardResponse() {}
    
    public ActivityResult? _result;
    [ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result
    {
      // When the field is absent, result reports ACTIVITY_SUCCESS, so a reply lacking tag 1 counts
      // as success to any caller.
      get { return this._result ?? ActivityResult.ACTIVITY_SUCCESS; }
      set { this._result = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
