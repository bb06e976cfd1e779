/*
 * Request message carrying one optional int, id, at tag 1, plus storage for unknown fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="CarnivalExpeditionRewardRequest")]
  public class CarnivalExpeditionRewardRequest : IExtensible
  {
    public CarnivalExpeditionRewardRequest() {}
    
    public int? _id;
    [ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id
    {
      // An unset id reads as 0; inspect _id to tell unset from an explicit 0.
      get { return this._id ?? default(int); }
      set { this._id = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
