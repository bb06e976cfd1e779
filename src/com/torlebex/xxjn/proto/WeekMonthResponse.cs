/*
 * Response carrying a single ActivityResult, encoded on the wire as a varint enum.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"WeekMonthResponse")]
  public class WeekMonthResponse : IExtensible
  {
    public ActivityResult? _result;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result
    {
      // A response without a result field reads as ACTIVITY_SUCCESS, and success is never written,
      // so an empty message means success.
      get { return _result ?? ActivityResult.ACTIVITY_SUCCESS; }
      set { _result = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
