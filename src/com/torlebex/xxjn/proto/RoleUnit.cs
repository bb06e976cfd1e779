/*
 * Describes one role as a protobuf-net message with two optional strings and two optional
 * integers, numbered 1 to 4. The string getters return "" instead of null and the number getters
 * return 0. Readers therefore never see null, but they cannot tell absence from an empty or zero
 * value without the public backing fields.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"RoleUnit")]
  public class RoleUnit : IExtensible
  {
    public string _role_name;
    [ProtoMember(1, IsRequired = false, Name=@"role_name", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string role_name
    {
      // Assigning null stores null, yet the getter still returns "", so a cleared name and an
      // empty name look the same through the property.
      get { return _role_name ?? ""; }
      set { _role_name = value; }
    }
    public string _server_name;
    [ProtoMember(2, IsRequired = false, Name=@"server_name", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string server_name
    {
      get { return _server_name ?? ""; }
      set { _server_name = value; }
    }
    public int? _level;
    [ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    /// <summary>
    /// role_id is a 64-bit plain varint, so a small id such as 42 takes one byte after its tag,
    /// while any negative id takes ten.
    /// </summary>
    public long? _role_id;
    [ProtoMember(4, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long role_id
    {
      get { return _role_id ?? default(long); }
      set { _role_id = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
