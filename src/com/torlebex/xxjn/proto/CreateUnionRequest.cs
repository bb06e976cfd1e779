/*
 * A protobuf message with a name string (field 1) and an emblem_id integer (field 2). Empty or
 * zero values are skipped on write and read back as "" or 0.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CreateUnionRequest")]
  public class CreateUnionRequest : IExtensible
  {
    public string _name;
    [ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      // Assigning null stores null, but reading still gives "", so callers never get null from
      // this property.
      get { return _name ?? ""; }
      set { _name = value; }
    }
    public int? _emblem_id;
    [ProtoMember(2, IsRequired = false, Name=@"emblem_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int emblem_id
    {
      get { return _emblem_id ?? default(int); }
      set { _emblem_id = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
