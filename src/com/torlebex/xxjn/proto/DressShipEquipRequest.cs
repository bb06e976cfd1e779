/*
 * A protobuf request that names a ship and an equipment item by long identifiers, plus a
 * latticeIndex slot and an isDress integer, as fields 1 to 4. Every field is optional, and zero
 * values are not written.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"DressShipEquipRequest")]
  public class DressShipEquipRequest : IExtensible
  {
    /// <summary>
    /// The long ids use varint encoding, so larger values cost more bytes: an id below 128 takes
    /// one byte, while 300 takes two.
    /// </summary>
    public long? _shipDbId;
    [ProtoMember(1, IsRequired = false, Name=@"shipDbId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long shipDbId
    {
      get { return _shipDbId ?? default(long); }
      set { _shipDbId = value; }
    }
    public int? _latticeIndex;
    [ProtoMember(2, IsRequired = false, Name=@"latticeIndex", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int latticeIndex
    {
      get { return _latticeIndex ?? default(int); }
      set { _latticeIndex = value; }
    }
    public long? _equipDbId;
    [ProtoMember(3, IsRequired = false, Name=@"equipDbId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long equipDbId
    {
      get { return _equipDbId ?? default(long); }
      set { _equipDbId = value; }
    }
    /// <summary>
    /// isDress is a plain int with no range check here. A 0 is dropped on write and reads back as
    /// 0.
    /// </summary>
    public int? _isDress;
    [ProtoMember(4, IsRequired = false, Name=@"isDress", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isDress
    {
      get { return _isDress ?? default(int); }
      set { _isDress = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
