/*
 * Response message with a BagResult status (field 1) and two int amounts (fields 2 and 3). All
 * three are optional and kept in nullable backing fields.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"SellItemResponse")]
  public class SellItemResponse : IExtensible
  {
    public BagResult? _result;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BagResult.BAG_SUCCESS)]
    public BagResult result
    {
      // An absent result reads as BagResult.BAG_SUCCESS, so a message without field 1 looks like
      // success to the caller. Only a null _result shows the status was missing.
      get { return _result ?? BagResult.BAG_SUCCESS; }
      set { _result = value; }
    }
    /// <summary>
    /// gold and field 3 both read as 0 when unset, matching their DefaultValue attributes.
    /// </summary>
    public int? _gold;
    [ProtoMember(2, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gold
    {
      get { return _gold ?? default(int); }
      set { _gold = value; }
    }
    public int? _gundam_metal;
    [ProtoMember(3, IsRequired = false, Name=@"gundam_metal", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gundam_metal
    {
      get { return _gundam_metal ?? default(int); }
      set { _gundam_metal = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
