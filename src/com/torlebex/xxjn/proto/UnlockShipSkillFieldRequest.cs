/*
 * Request message naming a 64-bit shipDbId (field 1) and an int skillFieldIndex (field 2). Both
 * are optional and read as 0 when unset.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"UnlockShipSkillFieldRequest")]
  public class UnlockShipSkillFieldRequest : IExtensible
  {
    public long? _shipDbId;
    [ProtoMember(1, IsRequired = false, Name=@"shipDbId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long shipDbId
    {
      get { return _shipDbId ?? default(long); }
      set { _shipDbId = value; }
    }
    /// <summary>
    /// An unset skillFieldIndex reads as 0, the same as an explicit index 0. Only a null
    /// _skillFieldIndex shows the index was never set or sent.
    /// </summary>
    public int? _skillFieldIndex;
    [ProtoMember(2, IsRequired = false, Name=@"skillFieldIndex", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skillFieldIndex
    {
      get { return _skillFieldIndex ?? default(int); }
      set { _skillFieldIndex = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
