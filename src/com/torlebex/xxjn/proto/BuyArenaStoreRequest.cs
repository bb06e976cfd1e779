/*
 * One-field protobuf-net message carrying an int pos at field 1.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"BuyArenaStoreRequest")]
  public class BuyArenaStoreRequest : IExtensible
  {
    /// <summary>
    /// Stays null until assigned; the pos getter then gives 0, so position 0 and no position can
    /// only be told apart by reading _pos.
    /// </summary>
    public int? _pos;
    [ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos
    {
      get { return _pos ?? default(int); }
      set { _pos = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
