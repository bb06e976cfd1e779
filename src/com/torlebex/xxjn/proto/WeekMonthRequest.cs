/*
 * Request message carrying only an entry id; leaving it unset or setting it to 0 gives the same
 * empty payload, since protobuf-net omits the default 0.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"WeekMonthRequest")]
  public class WeekMonthRequest : IExtensible
  {
    public int? _entry_id;
    [ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int entry_id
    {
      get { return _entry_id ?? default(int); }
      set { _entry_id = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
