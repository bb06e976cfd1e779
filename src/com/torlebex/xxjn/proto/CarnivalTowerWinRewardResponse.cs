/*
 * Reply message with one optional ActivityResult at tag 1. The nullable backing field records
 * presence, and the property hides it behind a success default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="CarnivalTowerWinRewardResponse")]
  public class CarnivalTowerWinRewardResponse : IExtensible
  {
    public CarnivalTowerWinRewardResponse() {}
    
    public ActivityResult? _result;
    [ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result
    {
      // Null becomes ACTIVITY_SUCCESS, so check _result when a missing field must not count as
      // success.
      get { return this._result ?? ActivityResult.ACTIVITY_SUCCESS; }
      set { this._result = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
