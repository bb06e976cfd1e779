/*
 * Sends a single event id; unset and 0 both read as 0 and neither is written.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"RecTowerEventRequest")]
  public class RecTowerEventRequest : IExtensible
  {
    /// <summary>
    /// Null marks the field as unset; the getter turns that into 0.
    /// </summary>
    public int? _eventId;
    [ProtoMember(1, IsRequired = false, Name=@"eventId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int eventId
    {
      get { return _eventId ?? default(int); }
      set { _eventId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
