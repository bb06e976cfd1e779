/*
 * A protobuf request carrying one optional type integer as field 1.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetArenaMainRequest")]
  public class GetArenaMainRequest : IExtensible
  {
    public int? _type;
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      // type reads as 0 when unset, and a type of 0 is not written, so the receiver sees 0 either
      // way.
      get { return _type ?? default(int); }
      set { _type = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
