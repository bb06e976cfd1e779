/*
 * Request message with one optional 64-bit entry_id at tag 1 and unknown-field storage.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="LevelRewardRequest")]
  public class LevelRewardRequest : IExtensible
  {
    public LevelRewardRequest() {}
    
    /// <summary>
    /// Null means unset and reads as 0. As a TwosComplement varint, a negative entry_id such as -1
    /// takes ten bytes.
    /// </summary>
    public long? _entry_id;
    [ProtoMember(1, IsRequired = false, Name="entry_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long entry_id
    {
      get { return this._entry_id ?? default(long); }
      set { this._entry_id = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
