/*
 * Defines a protobuf-net message of five optional fields numbered 1 to 5: two 64-bit ids, a string
 * and two 32-bit ints. Each value sits in a public nullable or reference backing field behind a
 * property that reads 0 or "" while unset. Callers set the properties before serializing; after a
 * read, fields absent from the wire leave their backing fields null.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"AtkArenaRequest")]
  public class AtkArenaRequest : IExtensible
  {
    /// <summary>
    /// Public and nullable so code can test _id for null and tell an unset id from an explicit 0,
    /// which the id property reports the same way.
    /// </summary>
    public long? _id;
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long id
    {
      get { return _id ?? default(long); }
      set { _id = value; }
    }
    public string _matrix;
    [ProtoMember(2, IsRequired = false, Name=@"matrix", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string matrix
    {
      get { return _matrix ?? ""; }
      set { _matrix = value; }
    }
    public int? _defRank;
    [ProtoMember(3, IsRequired = false, Name=@"defRank", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int defRank
    {
      get { return _defRank ?? default(int); }
      set { _defRank = value; }
    }
    public int? _forceAtk;
    [ProtoMember(4, IsRequired = false, Name=@"forceAtk", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int forceAtk
    {
      get { return _forceAtk ?? default(int); }
      set { _forceAtk = value; }
    }
    public long? _rsId;
    [ProtoMember(5, IsRequired = false, Name=@"rsId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long rsId
    {
      get { return _rsId ?? default(long); }
      set { _rsId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
