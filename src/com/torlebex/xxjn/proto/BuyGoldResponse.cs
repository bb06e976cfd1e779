/*
 * Protobuf-net message with two optional ints, multi at field 1 and num at field 2, each reading 0
 * when unset.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"BuyGoldResponse")]
  public class BuyGoldResponse : IExtensible
  {
    public int? _multi;
    [ProtoMember(1, IsRequired = false, Name=@"multi", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int multi
    {
      get { return _multi ?? default(int); }
      set { _multi = value; }
    }
    /// <summary>
    /// The two values are independent here; the class neither links num to multi nor checks either
    /// for range or sign.
    /// </summary>
    public int? _num;
    [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num ?? default(int); }
      set { _num = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
