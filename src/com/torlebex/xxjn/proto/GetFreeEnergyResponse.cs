/*
 * Protobuf-net response with three optional ints and one float at tags 1 to 4, each backed by a
 * public nullable field. The properties read unset values as 0, so callers who need to know
 * whether the sender supplied a value should check the backing field.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetFreeEnergyResponse")]
  public class GetFreeEnergyResponse : IExtensible
  {
    /// <summary>
    /// As a TwosComplement varint, a negative value such as -5 takes ten bytes on the wire, while 8
    /// takes one.
    /// </summary>
    public int? _tmZone;
    [ProtoMember(1, IsRequired = false, Name=@"tmZone", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tmZone
    {
      get { return _tmZone ?? default(int); }
      set { _tmZone = value; }
    }
    public int? _nextAt;
    [ProtoMember(2, IsRequired = false, Name=@"nextAt", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nextAt
    {
      get { return _nextAt ?? default(int); }
      set { _nextAt = value; }
    }
    public int? _reced;
    [ProtoMember(3, IsRequired = false, Name=@"reced", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reced
    {
      get { return _reced ?? default(int); }
      set { _reced = value; }
    }
    /// <summary>
    /// Unlike the ints, leftSeconds is a fixed 32-bit float, so it can hold fractions such as 2.5.
    /// </summary>
    public float? _leftSeconds;
    [ProtoMember(4, IsRequired = false, Name=@"leftSeconds", DataFormat = DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float leftSeconds
    {
      get { return _leftSeconds ?? default(float); }
      set { _leftSeconds = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
