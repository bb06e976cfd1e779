/*
 * A protobuf record pairing a quality value with a strength_num count, as fields 1 and 2. Both are
 * optional, with 0 as the default.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"EquipStrength")]
  public class EquipStrength : IExtensible
  {
    public int? _quality;
    [ProtoMember(1, IsRequired = false, Name=@"quality", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int quality
    {
      get { return _quality ?? default(int); }
      set { _quality = value; }
    }
    /// <summary>
    /// Reading strength_num never fails when the field is missing, because the getter falls back to
    /// 0. The nullable backing field shows whether a value was set.
    /// </summary>
    public int? _strength_num;
    [ProtoMember(2, IsRequired = false, Name=@"strength_num", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int strength_num
    {
      get { return _strength_num ?? default(int); }
      set { _strength_num = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
