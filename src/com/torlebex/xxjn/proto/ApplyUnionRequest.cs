/*
 * protobuf-net request with three optional fields: union_id and message_id as 64-bit varints, and
 * is_apply as a 32-bit one. Each property reads 0 while its nullable backing field is null, so
 * zero and unset look the same through the property. A non-null backing field marks a value that
 * was assigned or decoded.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ApplyUnionRequest")]
  public class ApplyUnionRequest : IExtensible
  {
    public long? _union_id;
    [ProtoMember(1, IsRequired = false, Name=@"union_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long union_id
    {
      get { return _union_id ?? default(long); }
      set { _union_id = value; }
    }
    /// <summary>
    /// is_apply is an int, not a bool, so any int value can be carried.
    /// </summary>
    public int? _is_apply;
    [ProtoMember(2, IsRequired = false, Name=@"is_apply", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int is_apply
    {
      get { return _is_apply ?? default(int); }
      set { _is_apply = value; }
    }
    public long? _message_id;
    [ProtoMember(3, IsRequired = false, Name=@"message_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long message_id
    {
      get { return _message_id ?? default(long); }
      set { _message_id = value; }
    }
    /// <summary>
    /// Holds fields not declared in this contract; Extensible.GetExtensionObject creates it only
    /// when createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
