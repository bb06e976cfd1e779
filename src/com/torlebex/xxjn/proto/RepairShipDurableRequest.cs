/*
 * Sends a single 64-bit ship id.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"RepairShipDurableRequest")]
  public class RepairShipDurableRequest : IExtensible
  {
    /// <summary>
    /// Written as a 64-bit varint under tag 0x08; unset reads as 0L and 0L is not written.
    /// </summary>
    public long? _shipDbId;
    [ProtoMember(1, IsRequired = false, Name=@"shipDbId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long shipDbId
    {
      get { return _shipDbId ?? default(long); }
      set { _shipDbId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
