/*
 * Protobuf-net message holding two optional ints, unlock_num (field 1) and soul_num (field 2),
 * each read as 0 when unset.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"SoulSkillUnlock")]
  public class SoulSkillUnlock : IExtensible
  {
    /// <summary>
    /// Values go out as plain varints, so a small count like 3 costs one byte after the tag, while
    /// a negative value would take ten bytes.
    /// </summary>
    public int? _unlock_num;
    [ProtoMember(1, IsRequired = false, Name=@"unlock_num", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int unlock_num
    {
      get { return _unlock_num ?? default(int); }
      set { _unlock_num = value; }
    }
    public int? _soul_num;
    [ProtoMember(2, IsRequired = false, Name=@"soul_num", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int soul_num
    {
      get { return _soul_num ?? default(int); }
      set { _soul_num = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
