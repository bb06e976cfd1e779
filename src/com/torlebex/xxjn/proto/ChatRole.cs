/*
 * Nested message describing a chat participant by rid (64-bit, field 1), name (string, field 2)
 * and region (integer, field 3). Each getter returns 0 or an empty string rather than null.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ChatRole")]
  public class ChatRole : IExtensible
  {
    /// <summary>
    /// Null until rid is assigned or decoded; the rid getter maps that null to 0.
    /// </summary>
    public long? _rid;
    [ProtoMember(1, IsRequired = false, Name=@"rid", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long rid
    {
      get { return _rid ?? default(long); }
      set { _rid = value; }
    }
    /// <summary>
    /// Nullable string; name reads as an empty string when it is null.
    /// </summary>
    public string _name;
    [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    /// <summary>
    /// Varint-encoded int; null reads as 0.
    /// </summary>
    public int? _region;
    [ProtoMember(3, IsRequired = false, Name=@"region", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int region
    {
      get { return _region ?? default(int); }
      set { _region = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
