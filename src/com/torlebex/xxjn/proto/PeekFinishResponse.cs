/*
 * protobuf-net message with one optional integer, reviveCd, under tag 1.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"PeekFinishResponse")]
  public class PeekFinishResponse : IExtensible
  {
    public int? _reviveCd;
    [ProtoMember(1, IsRequired = false, Name=@"reviveCd", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reviveCd
    {
      // The getter returns 0 when reviveCd is absent; the public nullable _reviveCd shows whether
      // it was set.
      get { return _reviveCd ?? default(int); }
      set { _reviveCd = value; }
    }
    private IExtension extensionObject;
    

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
