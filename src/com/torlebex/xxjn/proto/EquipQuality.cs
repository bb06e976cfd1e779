/*
 * A protobuf record pairing a quality value with an equip_num count, as fields 1 and 2. Each is
 * optional and reads as 0 when missing.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"EquipQuality")]
  public class EquipQuality : IExtensible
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
    /// Zeros are omitted on write, so a record with quality 3 and equip_num 0 carries only field 1.
    /// </summary>
    public int? _equip_num;
    [ProtoMember(2, IsRequired = false, Name=@"equip_num", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int equip_num
    {
      get { return _equip_num ?? default(int); }
      set { _equip_num = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
