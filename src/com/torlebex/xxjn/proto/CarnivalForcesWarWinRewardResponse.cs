/*
 * Reply message whose only declared field is an optional ActivityResult at tag 1, written as a
 * varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="CarnivalForcesWarWinRewardResponse")]
  public class CarnivalForcesWarWinRewardResponse : IExtensible
  {
    public CarnivalForcesWarWinRewardResponse() {}
    
    public ActivityResult? _result;
    [ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result
    {
      // An absent result reads as ACTIVITY_SUCCESS; assigning any value, even ACTIVITY_SUCCESS,
      // makes _result non-null.
      get { return this._result ?? ActivityResult.ACTIVITY_SUCCESS; }
      set { this._result = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
