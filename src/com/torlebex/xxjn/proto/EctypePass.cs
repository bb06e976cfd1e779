/*
 * A protobuf record pairing an ectype_id with a can_reward integer, as fields 1 and 2, both
 * reading as 0 when unset.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"EctypePass")]
  public class EctypePass : IExtensible
  {
    public int? _ectype_id;
    [ProtoMember(1, IsRequired = false, Name=@"ectype_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ectype_id
    {
      get { return _ectype_id ?? default(int); }
      set { _ectype_id = value; }
    }
    /// <summary>
    /// can_reward is an int rather than a bool, so any nonzero value is kept exactly as sent, while
    /// a 0 never reaches the wire.
    /// </summary>
    public int? _can_reward;
    [ProtoMember(2, IsRequired = false, Name=@"can_reward", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int can_reward
    {
      get { return _can_reward ?? default(int); }
      set { _can_reward = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
