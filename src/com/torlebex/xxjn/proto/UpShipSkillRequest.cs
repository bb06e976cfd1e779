/*
 * Request message with a 64-bit skillId (field 1) and an int num (field 2), both optional and read
 * as 0 when unset.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"UpShipSkillRequest")]
  public class UpShipSkillRequest : IExtensible
  {
    /// <summary>
    /// skillId is a long, the same width as the entries in UseShipskillRequest.skillId. Unset reads
    /// as 0.
    /// </summary>
    public long? _skillId;
    [ProtoMember(1, IsRequired = false, Name=@"skillId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long skillId
    {
      get { return _skillId ?? default(long); }
      set { _skillId = value; }
    }
    public int? _num;
    [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num ?? default(int); }
      set { _num = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
