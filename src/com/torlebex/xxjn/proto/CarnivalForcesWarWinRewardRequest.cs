/*
 * Request message with a single optional int id at tag 1, plus storage for fields this type does
 * not declare.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="CarnivalForcesWarWinRewardRequest")]
  public class CarnivalForcesWarWinRewardRequest : IExtensible
  {
    public CarnivalForcesWarWinRewardRequest() {}
    
    public int? _id;
    [ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id
    {
      // Returns 0 when _id is null, so an unset id and an id of 0 read the same here.
      get { return this._id ?? default(int); }
      set { this._id = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
