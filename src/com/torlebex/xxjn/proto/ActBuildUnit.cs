/*
 * protobuf-net message with six optional fields tagged 1 to 6. Each field keeps a nullable public
 * backing field, and its property returns 0 or an empty string while that field is null. As a
 * result, reading through the property cannot tell an unset field from a zero one; check the
 * backing field for null instead. The explicit IExtensible member keeps fields this contract does
 * not declare in extensionObject.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ActBuildUnit")]
  public class ActBuildUnit : IExtensible
  {
    public int? _soul_id;
    /// <summary>
    /// TwosComplement is plain varint encoding, so a negative soul_id takes ten bytes on the wire.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"soul_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int soul_id
    {
      get { return _soul_id ?? default(int); }
      set { _soul_id = value; }
    }
    public int? _value;
    [ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value
    {
      get { return _value ?? default(int); }
      set { _value = value; }
    }
    public string _view_value;
    [ProtoMember(3, IsRequired = false, Name=@"view_value", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string view_value
    {
      // A null backing value reads as the empty string, matching the declared default.
      get { return _view_value ?? ""; }
      set { _view_value = value; }
    }
    public int? _act_id;
    [ProtoMember(4, IsRequired = false, Name=@"act_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int act_id
    {
      get { return _act_id ?? default(int); }
      set { _act_id = value; }
    }
    public int? _start;
    [ProtoMember(5, IsRequired = false, Name=@"start", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int start
    {
      get { return _start ?? default(int); }
      set { _start = value; }
    }
    public int? _end;
    [ProtoMember(6, IsRequired = false, Name=@"end", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int end
    {
      get { return _end ?? default(int); }
      set { _end = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
