/*
 * Protobuf-net message returning one int, num, at field 1.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"BuyEnergyResponse")]
  public class BuyEnergyResponse : IExtensible
  {
    public int? _num;
    [ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      // An absent num reads as 0; _num is null in that case and holds the value when the field
      // arrived.
      get { return _num ?? default(int); }
      set { _num = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
