/*
 * Request message with one optional int id at tag 1 and a store for unrecognised fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="CarnivalFinalRewardRequest")]
  public class CarnivalFinalRewardRequest : IExtensible
  {
    public CarnivalFinalRewardRequest() {}
    
    /// <summary>
    /// Nullable so an unset id stays null; the id property turns null into 0 for callers.
    /// </summary>
    public int? _id;
    [ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id
    {
      get { return this._id ?? default(int); }
      set { this._id = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
