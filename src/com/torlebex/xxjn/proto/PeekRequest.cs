/*
 * Sends a type code, a matrix string and a 64-bit rsId, all optional.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"PeekRequest")]
  public class PeekRequest : IExtensible
  {
    /// <summary>
    /// Unset reads as 0 and a type of 0 is not written.
    /// </summary>
    public int? _type;
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type ?? default(int); }
      set { _type = value; }
    }
    /// <summary>
    /// A null backing field reads as the empty string, and an empty string matches the default, so
    /// it is not written; other strings go out as length-prefixed UTF-8 under tag 0x12.
    /// </summary>
    public string _matrix;
    [ProtoMember(2, IsRequired = false, Name=@"matrix", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string matrix
    {
      get { return _matrix ?? ""; }
      set { _matrix = value; }
    }
    /// <summary>
    /// A 64-bit varint under tag 0x18; unset reads as 0L.
    /// </summary>
    public long? _rsId;
    [ProtoMember(3, IsRequired = false, Name=@"rsId", DataFormat = DataFormat.TwosComplement)]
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
