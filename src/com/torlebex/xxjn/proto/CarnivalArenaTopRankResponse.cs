/*
 * Protobuf-net message with an int rank at field 1 and an int has_reward at field 2, each reading
 * 0 when absent.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CarnivalArenaTopRankResponse")]
  public class CarnivalArenaTopRankResponse : IExtensible
  {
    /// <summary>
    /// Because an unset rank and a rank of 0 read the same through the property, code that must
    /// tell them apart checks _rank for null.
    /// </summary>
    public int? _rank;
    [ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank ?? default(int); }
      set { _rank = value; }
    }
    public int? _has_reward;
    [ProtoMember(2, IsRequired = false, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int has_reward
    {
      get { return _has_reward ?? default(int); }
      set { _has_reward = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
