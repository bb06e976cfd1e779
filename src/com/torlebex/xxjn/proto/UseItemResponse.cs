/*
 * Response message with a BagResult status under field 1 and a CommonReward sub-message under
 * field 2, both optional.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"UseItemResponse")]
  public class UseItemResponse : IExtensible
  {
    public BagResult? _result;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BagResult.BAG_SUCCESS)]
    public BagResult result
    {
      // A response without field 1 reports BAG_SUCCESS through this getter; only a null _result
      // shows the status was absent.
      get { return _result ?? BagResult.BAG_SUCCESS; }
      set { _result = value; }
    }
    private CommonReward _reward = null;
    [ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonReward reward
    {
      // Returns null when no reward was sent, so callers need a null check before dereferencing
      // it.
      get { return _reward; }
      set { _reward = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
